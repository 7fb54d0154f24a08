namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
	partial class ProgramGridCommonUI
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramGridCommonUI));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("MethodProgramTable", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("No");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Rate");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HoldTime");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			this._pnlBase = new Infragistics.Win.Misc.UltraPanel();
			this._pnlTotalTime = new Infragistics.Win.Misc.UltraPanel();
			this._lblUnit = new Infragistics.Win.Misc.UltraLabel();
			this._lblTotalTimeVal = new Infragistics.Win.Misc.UltraLabel();
			this._lblTotalTime = new Infragistics.Win.Misc.UltraLabel();
			this._pnlProgramGrid = new Infragistics.Win.Misc.UltraPanel();
			this._ultraGridProgram = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._menuItemCutRow = new System.Windows.Forms.ToolStripMenuItem();
			this._menuItemCopyRow = new System.Windows.Forms.ToolStripMenuItem();
			this._menuItemPasteRow = new System.Windows.Forms.ToolStripMenuItem();
			this._menuItemClearRow = new System.Windows.Forms.ToolStripMenuItem();
			this._menuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this._dataSet = new System.Data.DataSet();
			this._dataTable = new System.Data.DataTable();
			this._dataColumnNo = new System.Data.DataColumn();
			this._dataColumnRate = new System.Data.DataColumn();
			this._dataColumnValue = new System.Data.DataColumn();
			this._dataColumnHoldTime = new System.Data.DataColumn();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this._pnlBase.ClientArea.SuspendLayout();
			this._pnlBase.SuspendLayout();
			this._pnlTotalTime.ClientArea.SuspendLayout();
			this._pnlTotalTime.SuspendLayout();
			this._pnlProgramGrid.ClientArea.SuspendLayout();
			this._pnlProgramGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ultraGridProgram)).BeginInit();
			this._contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// _pnlBase
			// 
			this._pnlBase.ClientArea.Controls.Add(this._pnlTotalTime);
			this._pnlBase.ClientArea.Controls.Add(this._pnlProgramGrid);
			resources.ApplyResources(this._pnlBase, "_pnlBase");
			this._pnlBase.Name = "_pnlBase";
			// 
			// _pnlTotalTime
			// 
			this._pnlTotalTime.ClientArea.Controls.Add(this._lblUnit);
			this._pnlTotalTime.ClientArea.Controls.Add(this._lblTotalTimeVal);
			this._pnlTotalTime.ClientArea.Controls.Add(this._lblTotalTime);
			resources.ApplyResources(this._pnlTotalTime, "_pnlTotalTime");
			this._pnlTotalTime.Name = "_pnlTotalTime";
			// 
			// _lblUnit
			// 
			resources.ApplyResources(appearance1, "appearance1");
			this._lblUnit.Appearance = appearance1;
			resources.ApplyResources(this._lblUnit, "_lblUnit");
			this._lblUnit.Name = "_lblUnit";
			// 
			// _lblTotalTimeVal
			// 
			resources.ApplyResources(appearance2, "appearance2");
			this._lblTotalTimeVal.Appearance = appearance2;
			resources.ApplyResources(this._lblTotalTimeVal, "_lblTotalTimeVal");
			this._lblTotalTimeVal.Name = "_lblTotalTimeVal";
			// 
			// _lblTotalTime
			// 
			resources.ApplyResources(appearance3, "appearance3");
			this._lblTotalTime.Appearance = appearance3;
			resources.ApplyResources(this._lblTotalTime, "_lblTotalTime");
			this._lblTotalTime.Name = "_lblTotalTime";
			// 
			// _pnlProgramGrid
			// 
			this._pnlProgramGrid.ClientArea.Controls.Add(this._ultraGridProgram);
			resources.ApplyResources(this._pnlProgramGrid, "_pnlProgramGrid");
			this._pnlProgramGrid.Name = "_pnlProgramGrid";
			// 
			// _ultraGridProgram
			// 
			this._ultraGridProgram.ContextMenuStrip = this._contextMenuStrip;
			this._ultraGridProgram.DataSource = this._dataSet;
			appearance4.BackColor = System.Drawing.SystemColors.Window;
			appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this._ultraGridProgram.DisplayLayout.Appearance = appearance4;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			appearance5.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.BorderColor = System.Drawing.Color.Silver;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			appearance5.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance5, "appearance5");
			ultraGridColumn1.CellAppearance = appearance5;
			ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn1.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn1.TabStop = false;
			ultraGridColumn1.Width = 30;
			resources.ApplyResources(appearance6, "appearance6");
			ultraGridColumn2.CellAppearance = appearance6;
			ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ultraGridColumn2.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 98;
			resources.ApplyResources(appearance7, "appearance7");
			ultraGridColumn3.CellAppearance = appearance7;
			ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ultraGridColumn3.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 98;
			resources.ApplyResources(appearance8, "appearance8");
			ultraGridColumn4.CellAppearance = appearance8;
			ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ultraGridColumn4.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Width = 98;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
			this._ultraGridProgram.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this._ultraGridProgram.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this._ultraGridProgram.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this._ultraGridProgram.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.PrefixWithEmptyCell;
			appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this._ultraGridProgram.DisplayLayout.GroupByBox.Appearance = appearance9;
			appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
			this._ultraGridProgram.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
			this._ultraGridProgram.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance11.BackColor2 = System.Drawing.SystemColors.Control;
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
			this._ultraGridProgram.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
			this._ultraGridProgram.DisplayLayout.MaxColScrollRegions = 1;
			this._ultraGridProgram.DisplayLayout.MaxRowScrollRegions = 1;
			appearance12.BackColor = System.Drawing.SystemColors.Window;
			appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraGridProgram.DisplayLayout.Override.ActiveCellAppearance = appearance12;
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
			appearance13.BackColor = System.Drawing.SystemColors.Window;
			this._ultraGridProgram.DisplayLayout.Override.CardAreaAppearance = appearance13;
			appearance14.BorderColor = System.Drawing.Color.Silver;
			appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this._ultraGridProgram.DisplayLayout.Override.CellAppearance = appearance14;
			this._ultraGridProgram.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this._ultraGridProgram.DisplayLayout.Override.CellPadding = 0;
			this._ultraGridProgram.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
			this._ultraGridProgram.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			appearance15.BackColor = System.Drawing.SystemColors.Control;
			appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance15.BorderColor = System.Drawing.SystemColors.Window;
			this._ultraGridProgram.DisplayLayout.Override.GroupByRowAppearance = appearance15;
			appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			appearance16.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			resources.ApplyResources(appearance16, "appearance16");
			this._ultraGridProgram.DisplayLayout.Override.HeaderAppearance = appearance16;
			this._ultraGridProgram.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this._ultraGridProgram.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
			appearance17.BackColor = System.Drawing.SystemColors.Window;
			appearance17.BorderColor = System.Drawing.Color.Silver;
			this._ultraGridProgram.DisplayLayout.Override.RowAppearance = appearance17;
			appearance18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			appearance18.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this._ultraGridProgram.DisplayLayout.Override.RowSelectorAppearance = appearance18;
			this._ultraGridProgram.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
			this._ultraGridProgram.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this._ultraGridProgram.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this._ultraGridProgram.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this._ultraGridProgram.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this._ultraGridProgram.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this._ultraGridProgram.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
			this._ultraGridProgram.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.CellsOnly;
			appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
			this._ultraGridProgram.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
			this._ultraGridProgram.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this._ultraGridProgram.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			resources.ApplyResources(this._ultraGridProgram, "_ultraGridProgram");
			this._ultraGridProgram.Name = "_ultraGridProgram";
			this._ultraGridProgram.AfterExitEditMode += new System.EventHandler(this._ultraGridProgram_AfterExitEditMode);
			this._ultraGridProgram.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this._ultraGridProgram_BeforeEnterEditMode);
			this._ultraGridProgram.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this._ultraGridProgram_CellDataError);
			// 
			// _contextMenuStrip
			// 
			this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemCutRow,
            this._menuItemCopyRow,
            this._menuItemPasteRow,
            this._menuItemClearRow,
            this._menuItemSelectAll});
			this._contextMenuStrip.Name = "_contextMenuStrip";
			resources.ApplyResources(this._contextMenuStrip, "_contextMenuStrip");
			this._contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this._contextMenuStrip_Opening);
			// 
			// _menuItemCutRow
			// 
			this._menuItemCutRow.Name = "_menuItemCutRow";
			resources.ApplyResources(this._menuItemCutRow, "_menuItemCutRow");
			this._menuItemCutRow.Click += new System.EventHandler(this._menuItemCutRow_Click);
			// 
			// _menuItemCopyRow
			// 
			this._menuItemCopyRow.Name = "_menuItemCopyRow";
			resources.ApplyResources(this._menuItemCopyRow, "_menuItemCopyRow");
			this._menuItemCopyRow.Click += new System.EventHandler(this._menuItemCopyRow_Click);
			// 
			// _menuItemPasteRow
			// 
			this._menuItemPasteRow.Name = "_menuItemPasteRow";
			resources.ApplyResources(this._menuItemPasteRow, "_menuItemPasteRow");
			this._menuItemPasteRow.Click += new System.EventHandler(this._menuItemPasteRow_Click);
			// 
			// _menuItemClearRow
			// 
			this._menuItemClearRow.Name = "_menuItemClearRow";
			resources.ApplyResources(this._menuItemClearRow, "_menuItemClearRow");
			this._menuItemClearRow.Click += new System.EventHandler(this._menuItemClearRow_Click);
			// 
			// _menuItemSelectAll
			// 
			this._menuItemSelectAll.Name = "_menuItemSelectAll";
			resources.ApplyResources(this._menuItemSelectAll, "_menuItemSelectAll");
			this._menuItemSelectAll.Click += new System.EventHandler(this._menuItemSelectAll_Click);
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
            this._dataColumnRate,
            this._dataColumnValue,
            this._dataColumnHoldTime});
			this._dataTable.TableName = "MethodProgramTable";
			// 
			// _dataColumnNo
			// 
			this._dataColumnNo.Caption = "";
			this._dataColumnNo.ColumnName = "No";
			this._dataColumnNo.DataType = typeof(int);
			this._dataColumnNo.ReadOnly = true;
			// 
			// _dataColumnRate
			// 
			this._dataColumnRate.ColumnName = "Rate";
			this._dataColumnRate.DataType = typeof(double);
			// 
			// _dataColumnValue
			// 
			this._dataColumnValue.ColumnName = "Value";
			this._dataColumnValue.DataType = typeof(double);
			// 
			// _dataColumnHoldTime
			// 
			this._dataColumnHoldTime.ColumnName = "HoldTime";
			this._dataColumnHoldTime.DataType = typeof(double);
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			// 
			// ProgramGridCommonUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._pnlBase);
			this.Name = "ProgramGridCommonUI";
			resources.ApplyResources(this, "$this");
			this._pnlBase.ClientArea.ResumeLayout(false);
			this._pnlBase.ResumeLayout(false);
			this._pnlTotalTime.ClientArea.ResumeLayout(false);
			this._pnlTotalTime.ResumeLayout(false);
			this._pnlProgramGrid.ClientArea.ResumeLayout(false);
			this._pnlProgramGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ultraGridProgram)).EndInit();
			this._contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.Misc.UltraPanel _pnlBase;
		private Infragistics.Win.Misc.UltraPanel _pnlTotalTime;
		private Infragistics.Win.Misc.UltraPanel _pnlProgramGrid;
		private System.Data.DataSet _dataSet;
		protected System.Windows.Forms.ErrorProvider _errorProvider;
		private Infragistics.Win.Misc.UltraLabel _lblTotalTime;
		private Infragistics.Win.Misc.UltraLabel _lblTotalTimeVal;
		private Infragistics.Win.Misc.UltraLabel _lblUnit;
		private System.Data.DataTable _dataTable;
		private System.Data.DataColumn _dataColumnNo;
		private System.Data.DataColumn _dataColumnRate;
		private System.Data.DataColumn _dataColumnValue;
		private System.Data.DataColumn _dataColumnHoldTime;
		protected Infragistics.Win.UltraWinGrid.UltraGrid _ultraGridProgram;
		private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem _menuItemCutRow;
		private System.Windows.Forms.ToolStripMenuItem _menuItemCopyRow;
		private System.Windows.Forms.ToolStripMenuItem _menuItemPasteRow;
		private System.Windows.Forms.ToolStripMenuItem _menuItemClearRow;
		private System.Windows.Forms.ToolStripMenuItem _menuItemSelectAll;
	}
}
