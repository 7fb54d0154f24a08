namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    partial class SplitProgramGridUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("MethodProgramTable", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("No");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplitProgramGridUI));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SplitRatio");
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
            this._pnlBase = new Infragistics.Win.Misc.UltraPanel();
            this._ultraGridProgram = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._dataSet = new System.Data.DataSet();
            this._dataTable = new System.Data.DataTable();
            this._dataColumnNo = new System.Data.DataColumn();
            this._dataColumnValue = new System.Data.DataColumn();
            this._dataColumnHoldTime = new System.Data.DataColumn();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._pnlBase.ClientArea.SuspendLayout();
            this._pnlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridProgram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnlBase
            // 
            // 
            // _pnlBase.ClientArea
            // 
            this._pnlBase.ClientArea.Controls.Add(this._ultraGridProgram);
            resources.ApplyResources(this._pnlBase, "_pnlBase");
            this._pnlBase.Name = "_pnlBase";
            // 
            // _ultraGridProgram
            // 
            this._ultraGridProgram.DataSource = this._dataSet;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._ultraGridProgram.DisplayLayout.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            appearance2.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            ultraGridColumn1.CellAppearance = appearance2;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn1.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn1.TabStop = false;
            ultraGridColumn1.Width = 30;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 60;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 90;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this._ultraGridProgram.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._ultraGridProgram.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridProgram.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridProgram.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridProgram.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridProgram.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this._ultraGridProgram.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridProgram.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this._ultraGridProgram.DisplayLayout.MaxColScrollRegions = 1;
            this._ultraGridProgram.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridProgram.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            this._ultraGridProgram.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this._ultraGridProgram.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ultraGridProgram.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
            this._ultraGridProgram.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ultraGridProgram.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridProgram.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridProgram.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this._ultraGridProgram.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this._ultraGridProgram.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._ultraGridProgram.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this._ultraGridProgram.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ultraGridProgram.DisplayLayout.Override.CellAppearance = appearance8;
            this._ultraGridProgram.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._ultraGridProgram.DisplayLayout.Override.CellPadding = 0;
            this._ultraGridProgram.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this._ultraGridProgram.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridProgram.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraGridProgram.DisplayLayout.Override.HeaderAppearance = appearance10;
            this._ultraGridProgram.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this._ultraGridProgram.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this._ultraGridProgram.DisplayLayout.Override.RowAppearance = appearance11;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraGridProgram.DisplayLayout.Override.RowSelectorAppearance = appearance12;
            this._ultraGridProgram.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this._ultraGridProgram.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridProgram.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ultraGridProgram.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridProgram.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridProgram.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this._ultraGridProgram.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            this._ultraGridProgram.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this._ultraGridProgram.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this._ultraGridProgram.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ultraGridProgram.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this._ultraGridProgram, "_ultraGridProgram");
            this._ultraGridProgram.Name = "_ultraGridProgram";
            this._ultraGridProgram.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this._ultraGridProgram_CellDataError);
            // 
            // _dataSet
            // 
            this._dataSet.DataSetName = "NewDataSet";
            this._dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this._dataTable});
            // 
            // _dataTable
            // 
            this._dataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this._dataColumnNo,
            this._dataColumnValue,
            this._dataColumnHoldTime});
            this._dataTable.TableName = "MethodProgramTable";
            // 
            // _dataColumnNo
            // 
            this._dataColumnNo.Caption = "";
            this._dataColumnNo.ColumnName = "No";
            this._dataColumnNo.DataType = typeof(short);
            this._dataColumnNo.ReadOnly = true;
            // 
            // _dataColumnValue
            // 
            this._dataColumnValue.ColumnName = "Time";
            this._dataColumnValue.DataType = typeof(float);
            // 
            // _dataColumnHoldTime
            // 
            this._dataColumnHoldTime.ColumnName = "SplitRatio";
            this._dataColumnHoldTime.DataType = typeof(float);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // SplitProgramGridUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pnlBase);
            this.Name = "SplitProgramGridUI";
            resources.ApplyResources(this, "$this");
            this._pnlBase.ClientArea.ResumeLayout(false);
            this._pnlBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridProgram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _pnlBase;
        private System.Data.DataSet _dataSet;
        protected System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Data.DataTable _dataTable;
        private System.Data.DataColumn _dataColumnNo;
        private System.Data.DataColumn _dataColumnValue;
        private System.Data.DataColumn _dataColumnHoldTime;
        protected Infragistics.Win.UltraWinGrid.UltraGrid _ultraGridProgram;
    }
}
