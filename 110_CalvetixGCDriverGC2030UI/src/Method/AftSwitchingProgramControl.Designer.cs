namespace Calvetix.GCDriver.GC2030UI.Method
{
    partial class AftSwitchingProgramControl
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AftSwitchingProgramControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SwitchingTable", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("No");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Start");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("-");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("End");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Detector");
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
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this._btnAdd = new Infragistics.Win.Misc.UltraButton();
            this._btnEdit = new Infragistics.Win.Misc.UltraButton();
            this._btnDelete = new Infragistics.Win.Misc.UltraButton();
            this._gridSwitchingPrg = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._dataSetSwitching = new System.Data.DataSet();
            this._dataTableSwitching = new System.Data.DataTable();
            this._dataNoSwitching = new System.Data.DataColumn();
            this._dataStart = new System.Data.DataColumn();
            this._dataHyphen = new System.Data.DataColumn();
            this._dataEnd = new System.Data.DataColumn();
            this._dataDetector = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridSwitchingPrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSetSwitching)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataTableSwitching)).BeginInit();
            this.SuspendLayout();
            // 
            // _btnAdd
            // 
            resources.ApplyResources(this._btnAdd, "_btnAdd");
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
            // 
            // _btnEdit
            // 
            resources.ApplyResources(this._btnEdit, "_btnEdit");
            this._btnEdit.Name = "_btnEdit";
            this._btnEdit.Click += new System.EventHandler(this._btnEdit_Click);
            // 
            // _btnDelete
            // 
            resources.ApplyResources(this._btnDelete, "_btnDelete");
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _gridSwitchingPrg
            // 
            this._gridSwitchingPrg.DataSource = this._dataSetSwitching;
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance1, "appearance1");
            this._gridSwitchingPrg.DisplayLayout.Appearance = appearance1;
            appearance2.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(185, 185, 185);
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            resources.ApplyResources(appearance2, "appearance2");
            ultraGridColumn1.CellAppearance = appearance2;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            ultraGridColumn1.Width = 38;
            resources.ApplyResources(appearance3, "appearance3");
            ultraGridColumn2.CellAppearance = appearance3;
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance4, "appearance4");
            ultraGridColumn2.Header.Appearance = appearance4;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 70;
            resources.ApplyResources(appearance5, "appearance5");
            ultraGridColumn3.CellAppearance = appearance5;
            ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance6, "appearance6");
            ultraGridColumn3.Header.Appearance = appearance6;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 40;
            resources.ApplyResources(appearance7, "appearance7");
            ultraGridColumn4.CellAppearance = appearance7;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance8, "appearance8");
            ultraGridColumn4.Header.Appearance = appearance8;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 70;
            ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance9, "appearance9");
            ultraGridColumn5.Header.Appearance = appearance9;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 70;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this._gridSwitchingPrg.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._gridSwitchingPrg.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._gridSwitchingPrg.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this._gridSwitchingPrg.DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this._gridSwitchingPrg.DisplayLayout.GroupByBox.BandLabelAppearance = appearance11;
            this._gridSwitchingPrg.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._gridSwitchingPrg.DisplayLayout.GroupByBox.Hidden = true;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this._gridSwitchingPrg.DisplayLayout.GroupByBox.PromptAppearance = appearance12;
            this._gridSwitchingPrg.DisplayLayout.MaxColScrollRegions = 1;
            this._gridSwitchingPrg.DisplayLayout.MaxRowScrollRegions = 1;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this._gridSwitchingPrg.DisplayLayout.Override.ActiveCellAppearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.Highlight;
            appearance14.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._gridSwitchingPrg.DisplayLayout.Override.ActiveRowAppearance = appearance14;
            this._gridSwitchingPrg.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this._gridSwitchingPrg.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._gridSwitchingPrg.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this._gridSwitchingPrg.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._gridSwitchingPrg.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            this._gridSwitchingPrg.DisplayLayout.Override.CardAreaAppearance = appearance15;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._gridSwitchingPrg.DisplayLayout.Override.CellAppearance = appearance16;
            this._gridSwitchingPrg.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._gridSwitchingPrg.DisplayLayout.Override.CellPadding = 0;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this._gridSwitchingPrg.DisplayLayout.Override.GroupByRowAppearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            appearance18.BackColor2 = System.Drawing.Color.FromArgb(185, 185, 185);
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            resources.ApplyResources(appearance18, "appearance18");
            this._gridSwitchingPrg.DisplayLayout.Override.HeaderAppearance = appearance18;
            this._gridSwitchingPrg.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            this._gridSwitchingPrg.DisplayLayout.Override.RowAppearance = appearance19;
            this._gridSwitchingPrg.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._gridSwitchingPrg.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._gridSwitchingPrg.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._gridSwitchingPrg.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
            this._gridSwitchingPrg.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.None;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLight;
            this._gridSwitchingPrg.DisplayLayout.Override.TemplateAddRowAppearance = appearance20;
            this._gridSwitchingPrg.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._gridSwitchingPrg.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this._gridSwitchingPrg, "_gridSwitchingPrg");
            this._gridSwitchingPrg.Name = "_gridSwitchingPrg";
            this._gridSwitchingPrg.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this._gridSwitchingPrg_AfterSelectChange);
            // 
            // _dataSetSwitching
            // 
            this._dataSetSwitching.DataSetName = "SwitchingDataSet";
            this._dataSetSwitching.Tables.AddRange(new System.Data.DataTable[] {
            this._dataTableSwitching});
            // 
            // _dataTableSwitching
            // 
            this._dataTableSwitching.Columns.AddRange(new System.Data.DataColumn[] {
            this._dataNoSwitching,
            this._dataStart,
            this._dataHyphen,
            this._dataEnd,
            this._dataDetector});
            this._dataTableSwitching.TableName = "SwitchingTable";
            // 
            // _dataNoSwitching
            // 
            this._dataNoSwitching.AllowDBNull = false;
            this._dataNoSwitching.Caption = "";
            this._dataNoSwitching.ColumnName = "No";
            // 
            // _dataStart
            // 
            this._dataStart.AllowDBNull = false;
            this._dataStart.ColumnName = "Start";
            // 
            // _dataHyphen
            // 
            this._dataHyphen.AllowDBNull = false;
            this._dataHyphen.ColumnName = "-";
            // 
            // _dataEnd
            // 
            this._dataEnd.AllowDBNull = false;
            this._dataEnd.Caption = "End";
            this._dataEnd.ColumnName = "End";
            // 
            // _dataDetector
            // 
            this._dataDetector.AllowDBNull = false;
            this._dataDetector.ColumnName = "Detector";
            // 
            // AftSwitchingProgramControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._gridSwitchingPrg);
            this.Controls.Add(this._btnDelete);
            this.Controls.Add(this._btnEdit);
            this.Controls.Add(this._btnAdd);
            this.Name = "AftSwitchingProgramControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this._gridSwitchingPrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSetSwitching)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataTableSwitching)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraButton _btnAdd;
        private Infragistics.Win.Misc.UltraButton _btnEdit;
        private Infragistics.Win.Misc.UltraButton _btnDelete;
        private Infragistics.Win.UltraWinGrid.UltraGrid _gridSwitchingPrg;
        private System.Data.DataSet _dataSetSwitching;
        private System.Data.DataTable _dataTableSwitching;
        private System.Data.DataColumn _dataNoSwitching;
        private System.Data.DataColumn _dataStart;
        private System.Data.DataColumn _dataHyphen;
        private System.Data.DataColumn _dataEnd;
        private System.Data.DataColumn _dataDetector;
    }
}
