using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.GCDriver.HS10
{
	partial class HS10StatusUI_ConsumablesForm
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();

			this._pnlOutline = new Infragistics.Win.Misc.UltraPanel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this._btClose = new Infragistics.Win.Misc.UltraButton();
			this._v1Count = new Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI();
			this._needleCount = new Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI();
			this._loopCount = new Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI();
			this._ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
			this._ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
			this._pnlOutline.ClientArea.SuspendLayout();
			this._pnlOutline.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this._ultraPanelHeader.ClientArea.SuspendLayout();
			this._ultraPanelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pnlOutline
			// 
			this._pnlOutline.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			// 
			// _pnlOutline.ClientArea
			// 
			this._pnlOutline.ClientArea.Controls.Add(this.tableLayoutPanel1);
			this._pnlOutline.ClientArea.Controls.Add(this._ultraPanelHeader);
			this._pnlOutline.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnlOutline.Location = new System.Drawing.Point(0, 0);
			this._pnlOutline.Margin = new System.Windows.Forms.Padding(0);
			this._pnlOutline.Name = "_pnlOutline";
			this._pnlOutline.Size = new System.Drawing.Size(390, 172);
			this._pnlOutline.TabIndex = 31;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this._btClose, 0, 9);
			this.tableLayoutPanel1.Controls.Add(this._v1Count, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this._needleCount, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this._loopCount, 0, 4);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 25);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 10;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(384, 137);
			this.tableLayoutPanel1.TabIndex = 42;
			// 
			// _btClose
			// 
			this._btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
			appearance26.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this._btClose.Appearance = appearance26;
			this._btClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
			appearance27.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this._btClose.HotTrackAppearance = appearance27;
			this._btClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._btClose.Location = new System.Drawing.Point(306, 111);
			this._btClose.Name = "_btClose";
			appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
			appearance28.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this._btClose.PressedAppearance = appearance28;
			this._btClose.ShowOutline = false;
			this._btClose.Size = new System.Drawing.Size(75, 23);
			this._btClose.TabIndex = 29;
			this._btClose.Text = "Close";
			this._btClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._btClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._btClose.Click += new System.EventHandler(this._btClose_Click);
			// 
			// _v1Count 
			// 
			this._v1Count.CustomButtonCaption = null;
			this._v1Count.Font = new Font("Segoe UI", 14.0F, FontStyle.Regular, GraphicsUnit.Pixel);
			this._v1Count.ID_Command = "ResetConsumables_V1";
			this._v1Count.ID_Status = "SixValveV1Count";
			this._v1Count.Location = new Point(5, 5);
			this._v1Count.Margin = new Padding(5);
			this._v1Count.Name = "_v1Count";
			this._v1Count.Size = new Size(370, 20);
			this._v1Count.TabIndex = 34;
			// 
			// _needleCount
			// 
			this._needleCount.CustomButtonCaption = null;
			this._needleCount.Font = new Font("Segoe UI", 14.0F, FontStyle.Regular, GraphicsUnit.Pixel);
			this._needleCount.ID_Command = "ResetConsumables_Needle";
			this._needleCount.ID_Status = "NeedleCount";
			this._needleCount.Location = new Point(5, 35);
			this._needleCount.Margin = new Padding(5);
			this._needleCount.Name = "_needleCount";
			this._needleCount.Size = new Size(370, 20);
			this._needleCount.TabIndex = 36;
			// 
			// _loopCount
			// 
			this._loopCount.CustomButtonCaption = null;
			this._loopCount.Font = new Font("Segoe UI", 14.0F, FontStyle.Regular, GraphicsUnit.Pixel);
			this._loopCount.ID_Command = "ResetConsumables_Loop";
			this._loopCount.ID_Status = "LoopUnitCount";
			this._loopCount.Location = new Point(5, 65);
			this._loopCount.Margin = new Padding(5);
			this._loopCount.Name = "_loopCount";
			this._loopCount.Size = new Size(370, 20);
			this._loopCount.TabIndex = 37;
			// 
			// _ultraPanelHeader
			// 
			appearance29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
			this._ultraPanelHeader.Appearance = appearance29;
			// 
			// _ultraPanelHeader.ClientArea
			// 
			this._ultraPanelHeader.ClientArea.Controls.Add(this._ultraLabelTitle);
			this._ultraPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this._ultraPanelHeader.Location = new System.Drawing.Point(0, 0);
			this._ultraPanelHeader.MaximumSize = new System.Drawing.Size(0, 19);
			this._ultraPanelHeader.Name = "_ultraPanelHeader";
			this._ultraPanelHeader.Size = new System.Drawing.Size(388, 19);
			this._ultraPanelHeader.TabIndex = 32;
			// 
			// _ultraLabelTitle
			// 
			appearance30.ForeColor = System.Drawing.Color.WhiteSmoke;
			this._ultraLabelTitle.Appearance = appearance30;
			this._ultraLabelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ultraLabelTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._ultraLabelTitle.Location = new System.Drawing.Point(0, 0);
			this._ultraLabelTitle.Name = "_ultraLabelTitle";
			this._ultraLabelTitle.Size = new System.Drawing.Size(388, 19);
			this._ultraLabelTitle.TabIndex = 2;
			this._ultraLabelTitle.Text = "Parameter settings";
			this._ultraLabelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this._ultraLabelTitle_MouseDown);
			this._ultraLabelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this._ultraLabelTitle_MouseMove);
			// 
			// HS10StatusUI_ConsumablesForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(390, 172);
			this.Controls.Add(this._pnlOutline);
			this.Font = new Font("Segoe UI", 11.0F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HS10StatusUI_ConsumablesForm";
			this.Text = "HS10StatusUI_ConsumablesForm";
			this._pnlOutline.ClientArea.ResumeLayout(false);
			this._pnlOutline.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this._ultraPanelHeader.ClientArea.ResumeLayout(false);
			this._ultraPanelHeader.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.Misc.UltraPanel _pnlOutline;
		private Infragistics.Win.Misc.UltraButton _btClose;
		private Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelTitle;
		private Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI _v1Count;
		private Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI _loopCount;
		private Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI _needleCount;
		private TableLayoutPanel tableLayoutPanel1;
	}
}
