namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    partial class AspirationSettingsUI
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AspirationSettingsUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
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
            this.ultraGroupBoxAspiration = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGridAspirationSettings = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuCut = new System.Windows.Forms.ToolStripMenuItem();
            this._menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this._menuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this._menuInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxAspiration)).BeginInit();
            this.ultraGroupBoxAspiration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridAspirationSettings)).BeginInit();
            this._contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBoxAspiration
            // 
            this.ultraGroupBoxAspiration.Controls.Add(this._ultraGridAspirationSettings);
            resources.ApplyResources(this.ultraGroupBoxAspiration, "ultraGroupBoxAspiration");
            this.ultraGroupBoxAspiration.Name = "ultraGroupBoxAspiration";
            // 
            // _ultraGridAspirationSettings
            // 
            resources.ApplyResources(this._ultraGridAspirationSettings, "_ultraGridAspirationSettings");
            this._ultraGridAspirationSettings.ContextMenuStrip = this._contextMenuStrip;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._ultraGridAspirationSettings.DisplayLayout.Appearance = appearance1;
            this._ultraGridAspirationSettings.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this._ultraGridAspirationSettings.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridAspirationSettings.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridAspirationSettings.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridAspirationSettings.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridAspirationSettings.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this._ultraGridAspirationSettings.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridAspirationSettings.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this._ultraGridAspirationSettings.DisplayLayout.MaxColScrollRegions = 1;
            this._ultraGridAspirationSettings.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridAspirationSettings.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._ultraGridAspirationSettings.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this._ultraGridAspirationSettings.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this._ultraGridAspirationSettings.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ultraGridAspirationSettings.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this._ultraGridAspirationSettings.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ultraGridAspirationSettings.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this._ultraGridAspirationSettings.DisplayLayout.Override.AllowMultiCellOperations = ((Infragistics.Win.UltraWinGrid.AllowMultiCellOperation)((((Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Copy | Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Cut)
            | Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Delete)
            | Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Paste)));
            this._ultraGridAspirationSettings.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridAspirationSettings.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this._ultraGridAspirationSettings.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._ultraGridAspirationSettings.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this._ultraGridAspirationSettings.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ultraGridAspirationSettings.DisplayLayout.Override.CellAppearance = appearance8;
            this._ultraGridAspirationSettings.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._ultraGridAspirationSettings.DisplayLayout.Override.CellPadding = 0;
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this._ultraGridAspirationSettings.DisplayLayout.Override.DataErrorCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridAspirationSettings.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            this._ultraGridAspirationSettings.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this._ultraGridAspirationSettings.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this._ultraGridAspirationSettings.DisplayLayout.Override.RowAppearance = appearance11;
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColor2 = System.Drawing.Color.White;
            appearance12.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance12.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance12.BorderColor = System.Drawing.Color.White;
            appearance12.BorderColor2 = System.Drawing.Color.White;
            this._ultraGridAspirationSettings.DisplayLayout.Override.RowSelectorAppearance = appearance12;
            this._ultraGridAspirationSettings.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.None;
            this._ultraGridAspirationSettings.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this._ultraGridAspirationSettings.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this._ultraGridAspirationSettings.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ultraGridAspirationSettings.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridAspirationSettings.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridAspirationSettings.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ultraGridAspirationSettings.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this._ultraGridAspirationSettings.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this._ultraGridAspirationSettings.DisplayLayout.RowSelectorImages.ActiveRowImage = ((System.Drawing.Image)(resources.GetObject("_ultraGridAspirationSettings.DisplayLayout.RowSelectorImages.ActiveRowImage")));
            this._ultraGridAspirationSettings.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this._ultraGridAspirationSettings.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ultraGridAspirationSettings.Name = "_ultraGridAspirationSettings";
            this._ultraGridAspirationSettings.AfterCellActivate += new System.EventHandler(this._ultraGridAspirationSettings_AfterCellActivate);
            this._ultraGridAspirationSettings.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this._ultraGridAspirationSettings_InitializeLayout);
            this._ultraGridAspirationSettings.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this._ultraGridAspirationSettings_CellChange);
            this._ultraGridAspirationSettings.BeforePerformAction += new Infragistics.Win.UltraWinGrid.BeforeUltraGridPerformActionEventHandler(this._ultraGridAspirationSettings_BeforePerformAction);
            // 
            // _contextMenuStrip
            // 
            this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuCut,
            this._menuCopy,
            this._menuPaste,
            this._menuInsert,
            this.toolStripSeparator1,
            this._menuClear});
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
            // _menuInsert
            // 
            this._menuInsert.Name = "_menuInsert";
            resources.ApplyResources(this._menuInsert, "_menuInsert");
            this._menuInsert.Click += new System.EventHandler(this._menuInsert_Click);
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
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // AspirationSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBoxAspiration);
            this.Name = "AspirationSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxAspiration)).EndInit();
            this.ultraGroupBoxAspiration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridAspirationSettings)).EndInit();
            this._contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxAspiration;
        private Infragistics.Win.UltraWinGrid.UltraGrid _ultraGridAspirationSettings;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _menuCut;
        private System.Windows.Forms.ToolStripMenuItem _menuCopy;
        private System.Windows.Forms.ToolStripMenuItem _menuPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _menuClear;
        private System.Windows.Forms.ToolStripMenuItem _menuInsert;
    }
}
