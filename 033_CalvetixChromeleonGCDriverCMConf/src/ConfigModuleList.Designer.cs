using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    partial class ConfigModuleList
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UltraGrid _ultraModuleGrid;
        private UltraDataSource _ultraModuleDataSource;
        private UltraButton _ultraPropertyButton;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("バンド 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeviceName");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dateTimeDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DeviceName");
            this._ultraModuleGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ultraModuleDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this._ultraPropertyButton = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this._ultraModuleGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraModuleDataSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraModuleGrid
            // 
            this._ultraModuleGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._ultraModuleGrid.DataSource = this._ultraModuleDataSource;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._ultraModuleGrid.DisplayLayout.Appearance = appearance1;
            this._ultraModuleGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance2.TextVAlignAsString = "Middle";
            ultraGridColumn3.CellAppearance = appearance2;
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn3});
            this._ultraModuleGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._ultraModuleGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraModuleGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraModuleGrid.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraModuleGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this._ultraModuleGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraModuleGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraModuleGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this._ultraModuleGrid.DisplayLayout.MaxColScrollRegions = 1;
            this._ultraModuleGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._ultraModuleGrid.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._ultraModuleGrid.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this._ultraModuleGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ultraModuleGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this._ultraModuleGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ultraModuleGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ultraModuleGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ultraModuleGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._ultraModuleGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this._ultraModuleGrid.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ultraModuleGrid.DisplayLayout.Override.CellAppearance = appearance9;
            this._ultraModuleGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._ultraModuleGrid.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraModuleGrid.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this._ultraModuleGrid.DisplayLayout.Override.HeaderAppearance = appearance11;
            this._ultraModuleGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this._ultraModuleGrid.DisplayLayout.Override.RowAppearance = appearance12;
            this._ultraModuleGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ultraModuleGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ultraModuleGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this._ultraModuleGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this._ultraModuleGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ultraModuleGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ultraModuleGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this._ultraModuleGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this._ultraModuleGrid.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this._ultraModuleGrid.Location = new System.Drawing.Point(12, 12);
            this._ultraModuleGrid.Name = "_ultraModuleGrid";
            this._ultraModuleGrid.Size = new System.Drawing.Size(236, 197);
            this._ultraModuleGrid.TabIndex = 0;
            this._ultraModuleGrid.Text = "ultraGrid1";
            this._ultraModuleGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this._ultraModuleGrid_DoubleClickRow);
            // 
            // _ultraModuleDataSource
            // 
            this._ultraModuleDataSource.Band.Columns.AddRange(new object[] {
            dateTimeDataColumn1});
            this._ultraModuleDataSource.Band.Key = "バンド 0";
            // 
            // _ultraPropertyButton
            // 
            this._ultraPropertyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._ultraPropertyButton.Location = new System.Drawing.Point(254, 12);
            this._ultraPropertyButton.Name = "_ultraPropertyButton";
            this._ultraPropertyButton.Size = new System.Drawing.Size(75, 23);
            this._ultraPropertyButton.TabIndex = 1;
            this._ultraPropertyButton.Text = "Properties...";
            this._ultraPropertyButton.Click += new System.EventHandler(this._ultraPropertyButton_Click);
            // 
            // ConfigModuleList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraPropertyButton);
            this.Controls.Add(this._ultraModuleGrid);
            this.Name = "ConfigModuleList";
            this.Size = new System.Drawing.Size(341, 221);
            ((System.ComponentModel.ISupportInitialize)(this._ultraModuleGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraModuleDataSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
