namespace Calvetix.BELRARO.CBM20A.Pump
{
    partial class AdvancedGradientSettingsUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedGradientSettingsUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TimeProgram", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Flow");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("A.Conc");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("B.Conc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("C.Conc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D.Conc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("B.Curve");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("C.Curve");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D.Curve");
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
            this._dataSet = new System.Data.DataSet();
            this._timeProgram = new System.Data.DataTable();
            this.Time = new System.Data.DataColumn();
            this.Flow = new System.Data.DataColumn();
            this.A_Conc = new System.Data.DataColumn();
            this.B_Conc = new System.Data.DataColumn();
            this.C_Conc = new System.Data.DataColumn();
            this.D_Conc = new System.Data.DataColumn();
            this.B_Curve = new System.Data.DataColumn();
            this.C_Curve = new System.Data.DataColumn();
            this.D_Curve = new System.Data.DataColumn();
            this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuCut = new System.Windows.Forms.ToolStripMenuItem();
            this._menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this._menuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this._menuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraGridTimeProgram = new Calvetix.BELRARO.CBM20A.CommonUI.CustomUltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeProgram)).BeginInit();
            this._contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridTimeProgram)).BeginInit();
            this.SuspendLayout();
            // 
            // _dataSet
            // 
            this._dataSet.DataSetName = "TimeProgram";
            this._dataSet.Locale = new System.Globalization.CultureInfo("");
            this._dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this._timeProgram});
            // 
            // _timeProgram
            // 
            this._timeProgram.Columns.AddRange(new System.Data.DataColumn[] {
            this.Time,
            this.Flow,
            this.A_Conc,
            this.B_Conc,
            this.C_Conc,
            this.D_Conc,
            this.B_Curve,
            this.C_Curve,
            this.D_Curve});
            this._timeProgram.TableName = "TimeProgram";
            // 
            // Time
            // 
            this.Time.ColumnName = "Time";
            this.Time.DataType = typeof(object);
            this.Time.DefaultValue = "";
            // 
            // Flow
            // 
            this.Flow.ColumnName = "Flow";
            this.Flow.DataType = typeof(double);
            // 
            // A_Conc
            // 
            this.A_Conc.ColumnName = "A.Conc";
            this.A_Conc.DataType = typeof(double);
            // 
            // B_Conc
            // 
            this.B_Conc.ColumnName = "B.Conc";
            this.B_Conc.DataType = typeof(double);
            // 
            // C_Conc
            // 
            this.C_Conc.ColumnName = "C.Conc";
            this.C_Conc.DataType = typeof(double);
            // 
            // D_Conc
            // 
            this.D_Conc.ColumnName = "D.Conc";
            this.D_Conc.DataType = typeof(double);
            // 
            // B_Curve
            // 
            this.B_Curve.ColumnName = "B.Curve";
            this.B_Curve.DataType = typeof(int);
            // 
            // C_Curve
            // 
            this.C_Curve.ColumnName = "C.Curve";
            this.C_Curve.DataType = typeof(int);
            // 
            // D_Curve
            // 
            this.D_Curve.ColumnName = "D.Curve";
            this.D_Curve.DataType = typeof(int);
            // 
            // _contextMenuStrip
            // 
            this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuCut,
            this._menuCopy,
            this._menuPaste,
            this.toolStripSeparator1,
            this._menuClear,
            this._menuSelectAll});
            this._contextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this._contextMenuStrip, "_contextMenuStrip");
            this._contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this._contextMenuStrip_Opening);
            // 
            // _menuCut
            // 
            this._menuCut.Name = "_menuCut";
            resources.ApplyResources(this._menuCut, "_menuCut");
            this._menuCut.Click += new System.EventHandler(this._menuCut_Click);
            // 
            // _menuCopy
            // 
            this._menuCopy.Name = "_menuCopy";
            resources.ApplyResources(this._menuCopy, "_menuCopy");
            this._menuCopy.Click += new System.EventHandler(this._menuCopy_Click);
            // 
            // _menuPaste
            // 
            this._menuPaste.Name = "_menuPaste";
            resources.ApplyResources(this._menuPaste, "_menuPaste");
            this._menuPaste.Click += new System.EventHandler(this._menuPaste_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // _menuClear
            // 
            this._menuClear.Name = "_menuClear";
            resources.ApplyResources(this._menuClear, "_menuClear");
            this._menuClear.Click += new System.EventHandler(this._menuClear_Click);
            // 
            // _menuSelectAll
            // 
            this._menuSelectAll.Name = "_menuSelectAll";
            resources.ApplyResources(this._menuSelectAll, "_menuSelectAll");
            this._menuSelectAll.Click += new System.EventHandler(this._menuSelectAll_Click);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraGridTimeProgram
            // 
            this._ultraGridTimeProgram.ContextMenuStrip = this._contextMenuStrip;
            this._ultraGridTimeProgram.DataSource = this._dataSet;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._ultraGridTimeProgram.DisplayLayout.Appearance = appearance1;
            ultraGridColumn10.Header.VisiblePosition = 0;
            ultraGridColumn10.MaskInput = "";
            ultraGridColumn10.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn10.PromptChar = ' ';
            ultraGridColumn10.Width = 60;
            resources.ApplyResources(ultraGridColumn10, "ultraGridColumn10");
            ultraGridColumn10.ForceApplyResources = "";
            ultraGridColumn11.Header.VisiblePosition = 1;
            ultraGridColumn11.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            ultraGridColumn11.PromptChar = ' ';
            ultraGridColumn11.Width = 80;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance2.BackColor = System.Drawing.Color.Silver;
            ultraGridColumn12.CellAppearance = appearance2;
            ultraGridColumn12.Header.VisiblePosition = 2;
            ultraGridColumn12.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            ultraGridColumn12.PromptChar = ' ';
            ultraGridColumn12.TabStop = false;
            ultraGridColumn12.Width = 50;
            ultraGridColumn13.Header.VisiblePosition = 3;
            ultraGridColumn13.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            ultraGridColumn13.PromptChar = ' ';
            ultraGridColumn13.Width = 50;
            ultraGridColumn14.Header.VisiblePosition = 4;
            ultraGridColumn14.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            ultraGridColumn14.PromptChar = ' ';
            ultraGridColumn14.Width = 50;
            ultraGridColumn15.Header.VisiblePosition = 5;
            ultraGridColumn15.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            ultraGridColumn15.PromptChar = ' ';
            ultraGridColumn15.Width = 50;
            ultraGridColumn16.Header.VisiblePosition = 6;
            ultraGridColumn16.MaskInput = "";
            ultraGridColumn16.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            ultraGridColumn16.PromptChar = ' ';
            ultraGridColumn16.UseEditorMaskSettings = true;
            ultraGridColumn16.Width = 60;
            resources.ApplyResources(ultraGridColumn16, "ultraGridColumn16");
            ultraGridColumn16.ForceApplyResources = "";
            ultraGridColumn17.Header.VisiblePosition = 7;
            ultraGridColumn17.MaskInput = "";
            ultraGridColumn17.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            ultraGridColumn17.PromptChar = ' ';
            ultraGridColumn17.Width = 60;
            resources.ApplyResources(ultraGridColumn17, "ultraGridColumn17");
            ultraGridColumn17.ForceApplyResources = "";
            ultraGridColumn18.Header.VisiblePosition = 8;
            resources.ApplyResources(ultraGridColumn18, "ultraGridColumn18");
            ultraGridColumn18.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            ultraGridColumn18.PromptChar = ' ';
            ultraGridColumn18.Width = 60;
            ultraGridColumn18.ForceApplyResources = "";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18});
            ultraGridBand1.GroupHeadersVisible = false;
            this._ultraGridTimeProgram.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._ultraGridTimeProgram.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridTimeProgram.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridTimeProgram.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridTimeProgram.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this._ultraGridTimeProgram.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridTimeProgram.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this._ultraGridTimeProgram.DisplayLayout.MaxColScrollRegions = 1;
            this._ultraGridTimeProgram.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridTimeProgram.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            this._ultraGridTimeProgram.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ultraGridTimeProgram.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this._ultraGridTimeProgram.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ultraGridTimeProgram.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridTimeProgram.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridTimeProgram.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._ultraGridTimeProgram.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this._ultraGridTimeProgram.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ultraGridTimeProgram.DisplayLayout.Override.CellAppearance = appearance8;
            this._ultraGridTimeProgram.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._ultraGridTimeProgram.DisplayLayout.Override.CellPadding = 0;
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraGridTimeProgram.DisplayLayout.Override.DataErrorCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridTimeProgram.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            appearance11.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraGridTimeProgram.DisplayLayout.Override.HeaderAppearance = appearance11;
            this._ultraGridTimeProgram.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this._ultraGridTimeProgram.DisplayLayout.Override.RowAlternateAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this._ultraGridTimeProgram.DisplayLayout.Override.RowAppearance = appearance13;
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            appearance14.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorAppearance = appearance14;
            this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorWidth = 30;
            this._ultraGridTimeProgram.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ultraGridTimeProgram.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridTimeProgram.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridTimeProgram.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this._ultraGridTimeProgram.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.CellsOnly;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this._ultraGridTimeProgram.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this._ultraGridTimeProgram.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this._ultraGridTimeProgram.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this._ultraGridTimeProgram, "_ultraGridTimeProgram");
            this._ultraGridTimeProgram.Name = "_ultraGridTimeProgram";
            this._ultraGridTimeProgram.AfterCellActivate += new System.EventHandler(this._ultraGridTimeProgram_AfterCellActivate);
            this._ultraGridTimeProgram.AfterExitEditMode += new System.EventHandler(this._ultraGridTimeProgram_AfterExitEditMode);
            this._ultraGridTimeProgram.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this._ultraGridTimeProgram_CellDataError);
            this._ultraGridTimeProgram.KeyDown += new System.Windows.Forms.KeyEventHandler(this._ultraGridTimeProgram_KeyDown);
            // 
            // AdvancedGradientSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraGridTimeProgram);
            this.Name = "AdvancedGradientSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeProgram)).EndInit();
            this._contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridTimeProgram)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.DataSet _dataSet;
        private System.Data.DataTable _timeProgram;
        private System.Data.DataColumn Time;
        private System.Data.DataColumn Flow;
        private System.Data.DataColumn A_Conc;
        private Calvetix.BELRARO.CBM20A.CommonUI.CustomUltraGrid _ultraGridTimeProgram;
        private System.Data.DataColumn B_Conc;
        private System.Data.DataColumn C_Conc;
        private System.Data.DataColumn D_Conc;
        private System.Data.DataColumn B_Curve;
        private System.Data.DataColumn C_Curve;
        private System.Data.DataColumn D_Curve;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.ToolStripMenuItem _menuCut;
        private System.Windows.Forms.ToolStripMenuItem _menuCopy;
        private System.Windows.Forms.ToolStripMenuItem _menuPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _menuClear;
        private System.Windows.Forms.ToolStripMenuItem _menuSelectAll;
        private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;
    }
}
