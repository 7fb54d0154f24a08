namespace Calvetix.GCDriver.GC2030UI.Method.UIControl
{
    partial class ColumnOptionGridUI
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
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("OptionDataTable", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Title");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Contents");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this._gridOption = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._dataSet = new System.Data.DataSet();
            this._dataTable = new System.Data.DataTable();
            this.dataColumnTitle = new System.Data.DataColumn();
            this.dataColumnContents = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // _gridOption
            // 
            this._gridOption.DataSource = this._dataSet;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            appearance9.TextVAlignAsString = "Middle";
            this._gridOption.DisplayLayout.Appearance = appearance9;
            this._gridOption.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn4.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.ShowCalculatingText = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn4.Width = 156;
            ultraGridColumn5.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.ShowCalculatingText = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn5.Width = 172;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5});
            this._gridOption.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._gridOption.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._gridOption.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this._gridOption.DisplayLayout.GroupByBox.Appearance = appearance13;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this._gridOption.DisplayLayout.GroupByBox.BandLabelAppearance = appearance14;
            this._gridOption.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._gridOption.DisplayLayout.GroupByBox.Hidden = true;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance15.BackColor2 = System.Drawing.SystemColors.Control;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this._gridOption.DisplayLayout.GroupByBox.PromptAppearance = appearance15;
            this._gridOption.DisplayLayout.MaxColScrollRegions = 1;
            this._gridOption.DisplayLayout.MaxRowScrollRegions = 1;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.ForeColor = System.Drawing.SystemColors.ControlText;
            this._gridOption.DisplayLayout.Override.ActiveCellAppearance = appearance33;
            this._gridOption.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this._gridOption.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._gridOption.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._gridOption.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._gridOption.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._gridOption.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this._gridOption.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._gridOption.DisplayLayout.Override.CellAppearance = appearance1;
            this._gridOption.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this._gridOption.DisplayLayout.Override.CellPadding = 0;
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this._gridOption.DisplayLayout.Override.GroupByRowAppearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.TextHAlignAsString = "Left";
            this._gridOption.DisplayLayout.Override.HeaderAppearance = appearance3;
            this._gridOption.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this._gridOption.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            this._gridOption.DisplayLayout.Override.RowAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._gridOption.DisplayLayout.Override.RowSelectorAppearance = appearance5;
            this._gridOption.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this._gridOption.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this._gridOption.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.CellsOnly;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLight;
            this._gridOption.DisplayLayout.Override.TemplateAddRowAppearance = appearance6;
            this._gridOption.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._gridOption.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._gridOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridOption.Location = new System.Drawing.Point(0, 0);
            this._gridOption.Name = "_gridOption";
            this._gridOption.Size = new System.Drawing.Size(366, 81);
            this._gridOption.TabIndex = 1;
            this._gridOption.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this._gridOption_ClickCellButton);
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
            this.dataColumnTitle,
            this.dataColumnContents});
            this._dataTable.TableName = "OptionDataTable";
            // 
            // dataColumnTitle
            // 
            this.dataColumnTitle.ColumnName = "Title";
            // 
            // dataColumnContents
            // 
            this.dataColumnContents.ColumnName = "Contents";
            // 
            // ColumnOptionGridUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this._gridOption);
            this.Name = "ColumnOptionGridUI";
            this.Size = new System.Drawing.Size(366, 81);
            ((System.ComponentModel.ISupportInitialize)(this._gridOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid _gridOption;
        private System.Data.DataSet _dataSet;
        private System.Data.DataTable _dataTable;
        private System.Data.DataColumn dataColumnTitle;
        private System.Data.DataColumn dataColumnContents;
    }
}
