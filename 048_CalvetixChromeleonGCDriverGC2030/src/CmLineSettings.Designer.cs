namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
	partial class CmLineSettings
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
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
			this._lbLine1 = new Infragistics.Win.Misc.UltraLabel();
			this._lbLine2 = new Infragistics.Win.Misc.UltraLabel();
			this._cbxLine1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._cbxLine2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._nameGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this._cbxLine1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbxLine2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._nameGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// _lbLine1
			// 
			this._lbLine1.Location = new System.Drawing.Point(25, 14);
			this._lbLine1.Name = "_lbLine1";
			this._lbLine1.Size = new System.Drawing.Size(39, 12);
			this._lbLine1.TabIndex = 4;
			this._lbLine1.Text = "Line1:";
			// 
			// _lbLine2
			// 
			this._lbLine2.Location = new System.Drawing.Point(25, 43);
			this._lbLine2.Name = "_lbLine2";
			this._lbLine2.Size = new System.Drawing.Size(39, 12);
			this._lbLine2.TabIndex = 5;
			this._lbLine2.Text = "Line2:";
			// 
			// _cbxLine1
			// 
			this._cbxLine1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this._cbxLine1.Location = new System.Drawing.Point(70, 11);
			this._cbxLine1.Name = "_cbxLine1";
			this._cbxLine1.Size = new System.Drawing.Size(355, 21);
			this._cbxLine1.TabIndex = 6;
			this._cbxLine1.SelectionChangeCommitted += new System.EventHandler(this._cbxLine1_SelectionChangeCommitted);
			// 
			// _cbxLine2
			// 
			this._cbxLine2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this._cbxLine2.Location = new System.Drawing.Point(70, 40);
			this._cbxLine2.Name = "_cbxLine2";
			this._cbxLine2.Size = new System.Drawing.Size(355, 21);
			this._cbxLine2.TabIndex = 7;
			this._cbxLine2.SelectionChangeCommitted += new System.EventHandler(this._cbxLine2_SelectionChangeCommitted);
			// 
			// _nameGrid
			// 
			this._nameGrid.DataSource = this._bindingSource;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this._nameGrid.DisplayLayout.Appearance = appearance1;
			this._nameGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this._nameGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this._nameGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this._nameGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this._nameGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this._nameGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this._nameGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this._nameGrid.DisplayLayout.MaxColScrollRegions = 1;
			this._nameGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this._nameGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this._nameGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this._nameGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this._nameGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this._nameGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this._nameGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this._nameGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this._nameGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this._nameGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this._nameGrid.DisplayLayout.Override.CellAppearance = appearance8;
			this._nameGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this._nameGrid.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this._nameGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this._nameGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
			this._nameGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this._nameGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this._nameGrid.DisplayLayout.Override.RowAppearance = appearance11;
			this._nameGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this._nameGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this._nameGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this._nameGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this._nameGrid.Location = new System.Drawing.Point(25, 75);
			this._nameGrid.Name = "_nameGrid";
			this._nameGrid.Size = new System.Drawing.Size(400, 350);
			this._nameGrid.TabIndex = 8;
			this._nameGrid.Text = "ultraGrid1";
			this._nameGrid.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this._nameGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._nameGrid.AfterCellActivate += new System.EventHandler(this.ultraGrid_AfterCellActivate);
			this._nameGrid.AfterCellCancelUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_AfterCellCancelUpdate);
			this._nameGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_CellChange);
			this._nameGrid.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.ultraGrid_BeforeExitEditMode);
			this._nameGrid.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGrid_BeforeCellUpdate);
			this._nameGrid.BeforeSortChange += new Infragistics.Win.UltraWinGrid.BeforeSortChangeEventHandler(this.ultraGrid_BeforeSortChange);
			// 
			// CmLineSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._nameGrid);
			this.Controls.Add(this._cbxLine2);
			this.Controls.Add(this._cbxLine1);
			this.Controls.Add(this._lbLine2);
			this.Controls.Add(this._lbLine1);
			this.Name = "CmLineSettings";
			this.Size = new System.Drawing.Size(500, 500);
			((System.ComponentModel.ISupportInitialize)(this._cbxLine1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbxLine2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._nameGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Infragistics.Win.Misc.UltraLabel _lbLine1;
		private Infragistics.Win.Misc.UltraLabel _lbLine2;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _cbxLine1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _cbxLine2;
		private Infragistics.Win.UltraWinGrid.UltraGrid _nameGrid;
		private System.Windows.Forms.BindingSource _bindingSource;
	}
}
