namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    partial class PretreatProgramUI
    {
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelEditPage;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PretreatProgramUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelStartPage;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelComment;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton2 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Table1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Command");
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
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(13946100);
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(13951997);
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(13952605);
            Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(13952761);
            Infragistics.Win.ValueList valueList5 = new Infragistics.Win.ValueList(13954259);
            Infragistics.Win.ValueList valueList6 = new Infragistics.Win.ValueList(13954430);
            this._dataSet = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuCut = new System.Windows.Forms.ToolStripMenuItem();
            this._menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this._menuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this._menuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._menuInsertRow = new System.Windows.Forms.ToolStripMenuItem();
            this._menuDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraLabelSize = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonSetDefault = new Infragistics.Win.Misc.UltraButton();
            this._ultraTextEditorComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraNumericStartPage = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericEditPage = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraGridProgram = new Calvetix.LCDriver.CBM20A.CommonUI.CustomUltraGrid();
            _ultraLabelEditPage = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelStartPage = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelComment = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this._contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStartPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridProgram)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelEditPage
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelEditPage.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelEditPage, "_ultraLabelEditPage");
            _ultraLabelEditPage.Name = "_ultraLabelEditPage";
            // 
            // _ultraLabelStartPage
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelStartPage.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelStartPage, "_ultraLabelStartPage");
            _ultraLabelStartPage.Name = "_ultraLabelStartPage";
            // 
            // _ultraLabelComment
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelComment.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelComment, "_ultraLabelComment");
            _ultraLabelComment.Name = "_ultraLabelComment";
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
            this.dataColumn1});
            this.dataTable1.TableName = "Table1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Command";
            // 
            // _contextMenuStrip
            // 
            this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuCut,
            this._menuCopy,
            this._menuPaste,
            this.toolStripSeparator1,
            this._menuClear,
            this._menuSelectAll,
            this.toolStripSeparator2,
            this._menuInsertRow,
            this._menuDeleteRow});
            this._contextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this._contextMenuStrip, "_contextMenuStrip");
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // _menuInsertRow
            // 
            this._menuInsertRow.Name = "_menuInsertRow";
            resources.ApplyResources(this._menuInsertRow, "_menuInsertRow");
            this._menuInsertRow.Click += new System.EventHandler(this._menuInsertRow_Click);
            // 
            // _menuDeleteRow
            // 
            this._menuDeleteRow.Name = "_menuDeleteRow";
            resources.ApplyResources(this._menuDeleteRow, "_menuDeleteRow");
            this._menuDeleteRow.Click += new System.EventHandler(this._menuDeleteRow_Click);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraLabelSize
            // 
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelSize.Appearance = appearance18;
            resources.ApplyResources(this._ultraLabelSize, "_ultraLabelSize");
            this._ultraLabelSize.Name = "_ultraLabelSize";
            // 
            // _ultraButtonSetDefault
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraButtonSetDefault.Appearance = appearance4;
            resources.ApplyResources(this._ultraButtonSetDefault, "_ultraButtonSetDefault");
            this._ultraButtonSetDefault.Name = "_ultraButtonSetDefault";
            this._ultraButtonSetDefault.Click += new System.EventHandler(this._ultraButtonSetDefault_Click);
            // 
            // _ultraTextEditorComment
            // 
            this._ultraTextEditorComment.AcceptsReturn = true;
            this._ultraTextEditorComment.AlwaysInEditMode = true;
            resources.ApplyResources(this._ultraTextEditorComment, "_ultraTextEditorComment");
            this._ultraTextEditorComment.MaxLength = 71680;
            this._ultraTextEditorComment.Name = "_ultraTextEditorComment";
            this._ultraTextEditorComment.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this._ultraTextEditorComment.ValueChanged += new System.EventHandler(this._ultraTextEditorComment_ValueChanged);
            this._ultraTextEditorComment.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericStartPage
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericStartPage.Appearance = appearance5;
            this._ultraNumericStartPage.ButtonsRight.Add(spinEditorButton1);
            this._ultraNumericStartPage.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericStartPage, "_ultraNumericStartPage");
            this._ultraNumericStartPage.MaskInput = "nn";
            this._ultraNumericStartPage.MaxLength = 15;
            this._ultraNumericStartPage.MaxValue = null;
            this._ultraNumericStartPage.MinValue = null;
            this._ultraNumericStartPage.Name = "_ultraNumericStartPage";
            this._ultraNumericStartPage.PromptChar = ' ';
            this._ultraNumericStartPage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this._ultraNumericStartPage.ValueChanged += new System.EventHandler(this._ultraNumericStartPage_ValueChanged);
            this._ultraNumericStartPage.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.NumericPage_EditorSpinButtonClick);
            this._ultraNumericStartPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this._ultraNumericEditPage_KeyDown);
            // 
            // _ultraNumericEditPage
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericEditPage.Appearance = appearance6;
            this._ultraNumericEditPage.ButtonsRight.Add(spinEditorButton2);
            this._ultraNumericEditPage.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEditPage, "_ultraNumericEditPage");
            this._ultraNumericEditPage.MaskInput = "nn";
            this._ultraNumericEditPage.MaxLength = 15;
            this._ultraNumericEditPage.MaxValue = null;
            this._ultraNumericEditPage.MinValue = null;
            this._ultraNumericEditPage.Name = "_ultraNumericEditPage";
            this._ultraNumericEditPage.PromptChar = ' ';
            this._ultraNumericEditPage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this._ultraNumericEditPage.ValueChanged += new System.EventHandler(this._ultraNumericEditPage_ValueChanged);
            this._ultraNumericEditPage.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.NumericPage_EditorSpinButtonClick);
            this._ultraNumericEditPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this._ultraNumericEditPage_KeyDown);
            // 
            // _ultraGridProgram
            // 
            this._ultraGridProgram.ContextMenuStrip = this._contextMenuStrip;
            this._ultraGridProgram.DataSource = this._dataSet;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraGridProgram.DisplayLayout.Appearance = appearance7;
            this._ultraGridProgram.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 256;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
            this._ultraGridProgram.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._ultraGridProgram.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridProgram.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraGridProgram.DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridProgram.DisplayLayout.GroupByBox.BandLabelAppearance = appearance9;
            this._ultraGridProgram.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridProgram.DisplayLayout.GroupByBox.PromptAppearance = appearance10;
            this._ultraGridProgram.DisplayLayout.MaxColScrollRegions = 1;
            this._ultraGridProgram.DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridProgram.DisplayLayout.Override.ActiveCellAppearance = appearance11;
            this._ultraGridProgram.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ultraGridProgram.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this._ultraGridProgram.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ultraGridProgram.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridProgram.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridProgram.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this._ultraGridProgram.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridProgram.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            this._ultraGridProgram.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ultraGridProgram.DisplayLayout.Override.CellAppearance = appearance13;
            this._ultraGridProgram.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._ultraGridProgram.DisplayLayout.Override.CellPadding = 0;
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraGridProgram.DisplayLayout.Override.DataErrorCellAppearance = appearance14;
            this._ultraGridProgram.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridProgram.DisplayLayout.Override.GroupByRowAppearance = appearance15;
            this._ultraGridProgram.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this._ultraGridProgram.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            this._ultraGridProgram.DisplayLayout.Override.RowAppearance = appearance16;
            this._ultraGridProgram.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this._ultraGridProgram.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this._ultraGridProgram.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this._ultraGridProgram.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ultraGridProgram.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridProgram.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridProgram.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
            this._ultraGridProgram.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
            this._ultraGridProgram.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.CellsOnly;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance17, "appearance17");
            this._ultraGridProgram.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            this._ultraGridProgram.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ultraGridProgram.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ultraGridProgram.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2,
            valueList3,
            valueList4,
            valueList5,
            valueList6});
            resources.ApplyResources(this._ultraGridProgram, "_ultraGridProgram");
            this._ultraGridProgram.Name = "_ultraGridProgram";
            this._ultraGridProgram.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyDown);
            // 
            // PretreatProgramUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraTextEditorComment);
            this.Controls.Add(this._ultraButtonSetDefault);
            this.Controls.Add(_ultraLabelComment);
            this.Controls.Add(this._ultraNumericStartPage);
            this.Controls.Add(this._ultraNumericEditPage);
            this.Controls.Add(this._ultraGridProgram);
            this.Controls.Add(_ultraLabelEditPage);
            this.Controls.Add(this._ultraLabelSize);
            this.Controls.Add(_ultraLabelStartPage);
            this.DoubleBuffered = true;
            this.Name = "PretreatProgramUI";
            ((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this._contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStartPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridProgram)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Data.DataSet _dataSet;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private Calvetix.LCDriver.CBM20A.CommonUI.CustomUltraGrid _ultraGridProgram;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _menuCut;
        private System.Windows.Forms.ToolStripMenuItem _menuCopy;
        private System.Windows.Forms.ToolStripMenuItem _menuPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _menuClear;
        private System.Windows.Forms.ToolStripMenuItem _menuSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem _menuInsertRow;
        private System.Windows.Forms.ToolStripMenuItem _menuDeleteRow;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSize;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericEditPage;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericStartPage;
        private Infragistics.Win.Misc.UltraButton _ultraButtonSetDefault;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorComment;
    }
}
