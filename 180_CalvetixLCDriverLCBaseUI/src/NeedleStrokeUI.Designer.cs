namespace Calvetix.LCDriver.LCBaseUI
{
partial class NeedleStrokeUI
{
	/// <summary> 
	/// 必要なデザイナー変数です。
	/// </summary>
	private System.ComponentModel.IContainer components;

	private CalvetixGrid _calvetixGrid;

	/// <summary> 
	/// 使用中のリソースをすべてクリーンアップします。
	/// </summary>
	/// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false。</param>
	protected override void Dispose( bool disposing )
	{
		if( disposing && (components != null) )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region コンポーネント デザイナーで生成されたコード

	/// <summary> 
	/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
	/// コード エディタで変更しないでください。
	/// </summary>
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
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calvetix.LCDriver.LCBaseUI.NeedleStrokeUI));
			this._calvetixGrid = new Calvetix.LCDriver.LCBaseUI.CalvetixGrid();
			((System.ComponentModel.ISupportInitialize)(this._calvetixGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// _calvetixGrid
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this._calvetixGrid.DisplayLayout.Appearance = appearance1;
			this._calvetixGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this._calvetixGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this._calvetixGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this._calvetixGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this._calvetixGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this._calvetixGrid.DisplayLayout.GroupByBox.Hidden = true;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this._calvetixGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this._calvetixGrid.DisplayLayout.MaxColScrollRegions = 1;
			this._calvetixGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this._calvetixGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this._calvetixGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this._calvetixGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this._calvetixGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
			this._calvetixGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
			this._calvetixGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinBand;
			this._calvetixGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this._calvetixGrid.DisplayLayout.Override.AllowMultiCellOperations = ((Infragistics.Win.UltraWinGrid.AllowMultiCellOperation)(((((Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Cut | Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Copy)
						| Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Paste)
						| Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.Undo)
						| Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.SetCellValue)));
			this._calvetixGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this._calvetixGrid.DisplayLayout.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.GroupLevel;
			this._calvetixGrid.DisplayLayout.Override.AllowRowLayoutCellSpanSizing = Infragistics.Win.Layout.GridBagLayoutAllowSpanSizing.GroupLevel;
			this._calvetixGrid.DisplayLayout.Override.AllowRowLayoutColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.GroupLevel;
			this._calvetixGrid.DisplayLayout.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.GroupLevel;
			this._calvetixGrid.DisplayLayout.Override.AllowRowLayoutLabelSpanSizing = Infragistics.Win.Layout.GridBagLayoutAllowSpanSizing.GroupLevel;
			this._calvetixGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this._calvetixGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this._calvetixGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this._calvetixGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this._calvetixGrid.DisplayLayout.Override.CellAppearance = appearance8;
			this._calvetixGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this._calvetixGrid.DisplayLayout.Override.CellPadding = 0;
			appearance9.ImageHAlign = Infragistics.Win.HAlign.Center;
			this._calvetixGrid.DisplayLayout.Override.DataErrorCellAppearance = appearance9;
			appearance10.BackColor = System.Drawing.SystemColors.Control;
			appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance10.BorderColor = System.Drawing.SystemColors.Window;
			this._calvetixGrid.DisplayLayout.Override.GroupByRowAppearance = appearance10;
			appearance11.TextHAlignAsString = "Left";
			this._calvetixGrid.DisplayLayout.Override.HeaderAppearance = appearance11;
			this._calvetixGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this._calvetixGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance12.BackColor = System.Drawing.SystemColors.Window;
			appearance12.BorderColor = System.Drawing.Color.Silver;
			this._calvetixGrid.DisplayLayout.Override.RowAppearance = appearance12;
			this._calvetixGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this._calvetixGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this._calvetixGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this._calvetixGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this._calvetixGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this._calvetixGrid.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
			appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
			this._calvetixGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
			this._calvetixGrid.DisplayLayout.RowSelectorImages.ActiveRowImage = ((System.Drawing.Image)(resources.GetObject("_calvetixGrid.DisplayLayout.RowSelectorImages.ActiveRowImage")));
			this._calvetixGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this._calvetixGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this._calvetixGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this._calvetixGrid.Location = new System.Drawing.Point(20, 23);
			this._calvetixGrid.Name = "_calvetixGrid";
			this._calvetixGrid.Size = new System.Drawing.Size(389, 223);
			this._calvetixGrid.TabIndex = 0;
			this._calvetixGrid.Text = "calvetixGrid1";
			this._calvetixGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(_calvetixGrid_InitializeLayout);
			this._calvetixGrid.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(_calvetixGrid_CellDataError);
			// 
			// NeedleStrokeUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._calvetixGrid);
			this.Name = "NeedleStrokeUI";
			this.Size = new System.Drawing.Size(633, 424);
			((System.ComponentModel.ISupportInitialize)(this._calvetixGrid)).EndInit();
			this.ResumeLayout(false);

	}

	#endregion
}
}
