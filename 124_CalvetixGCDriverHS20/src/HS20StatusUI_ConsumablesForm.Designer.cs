namespace Calvetix.GCDriver.HS20
{
    partial class HS20StatusUI_ConsumablesForm
    {
        private System.ComponentModel.IContainer components;

        private Infragistics.Win.Misc.UltraPanel _pnlOutline;

        private Infragistics.Win.Misc.UltraButton _btClose;

        private Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTitle;
        private GCUIControl.IndicateControlWithNoArgUI _v2Count;
        private GCUIControl.IndicateControlWithNoArgUI _v1Count;
        private GCUIControl.IndicateControlWithNoArgUI _injectionCount;
        private GCUIControl.IndicateControlWithNoArgUI _sv3Count;
        private GCUIControl.IndicateControlWithNoArgUI _sv2Count;
        private GCUIControl.IndicateControlWithNoArgUI _sv1Count;
        private GCUIControl.IndicateControlWithNoArgUI _trapCount;
        private GCUIControl.IndicateControlWithNoArgUI _loopCount;
        private GCUIControl.IndicateControlWithNoArgUI _needleCount;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._pnlOutline = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this._btClose = new Infragistics.Win.Misc.UltraButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._injectionCount = new Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI();
            this._sv3Count = new Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI();
            this._v1Count = new Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI();
            this._sv2Count = new Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI();
            this._v2Count = new Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI();
            this._sv1Count = new Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI();
            this._needleCount = new Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI();
            this._trapCount = new Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI();
            this._loopCount = new Calvetix.GCDriver.GCUIControl.IndicateControlWithNoArgUI();
            this._pnlOutline.ClientArea.SuspendLayout();
            this._pnlOutline.SuspendLayout();
            this._ultraPanelHeader.ClientArea.SuspendLayout();
            this._ultraPanelHeader.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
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
            this._pnlOutline.Size = new System.Drawing.Size(390, 335);
            this._pnlOutline.TabIndex = 31;
            // 
            // _ultraPanelHeader
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._ultraPanelHeader.Appearance = appearance1;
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
            appearance2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._ultraLabelTitle.Appearance = appearance2;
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
            // _btClose
            // 
            this._btClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btClose.Appearance = appearance3;
            this._btClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btClose.HotTrackAppearance = appearance4;
            this._btClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._btClose.Location = new System.Drawing.Point(306, 280);
            this._btClose.Name = "_btClose";
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._btClose.PressedAppearance = appearance5;
            this._btClose.ShowOutline = false;
            this._btClose.Size = new System.Drawing.Size(75, 23);
            this._btClose.TabIndex = 29;
            this._btClose.Text = "Close";
            this._btClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btClose.Click += new System.EventHandler(this._btClose_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._injectionCount, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._sv3Count, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this._btClose, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this._v1Count, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._sv2Count, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this._v2Count, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._sv1Count, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this._needleCount, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this._trapCount, 0, 5);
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(384, 306);
            this.tableLayoutPanel1.TabIndex = 42;
            // 
            // _injectionCount
            // 
            this._injectionCount.CustomButtonCaption = null;
            this._injectionCount.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._injectionCount.ID_Command = "ResetConsumables_Injection";
            this._injectionCount.ID_Status = "InjectionCount";
            this._injectionCount.Location = new System.Drawing.Point(5, 5);
            this._injectionCount.Margin = new System.Windows.Forms.Padding(5);
            this._injectionCount.Name = "_injectionCount";
            this._injectionCount.Size = new System.Drawing.Size(370, 20);
            this._injectionCount.TabIndex = 33;
            // 
            // _sv3Count
            // 
            this._sv3Count.CustomButtonCaption = null;
            this._sv3Count.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._sv3Count.ID_Command = "ResetConsumables_SV3";
            this._sv3Count.ID_Status = "SV3Count";
            this._sv3Count.Location = new System.Drawing.Point(5, 245);
            this._sv3Count.Margin = new System.Windows.Forms.Padding(5);
            this._sv3Count.Name = "_sv3Count";
            this._sv3Count.Size = new System.Drawing.Size(370, 20);
            this._sv3Count.TabIndex = 41;
            // 
            // _v1Count
            // 
            this._v1Count.CustomButtonCaption = null;
            this._v1Count.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._v1Count.ID_Command = "ResetConsumables_V1";
            this._v1Count.ID_Status = "SixValveV1Count";
            this._v1Count.Location = new System.Drawing.Point(5, 35);
            this._v1Count.Margin = new System.Windows.Forms.Padding(5);
            this._v1Count.Name = "_v1Count";
            this._v1Count.Size = new System.Drawing.Size(370, 20);
            this._v1Count.TabIndex = 34;
            // 
            // _sv2Count
            // 
            this._sv2Count.CustomButtonCaption = null;
            this._sv2Count.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._sv2Count.ID_Command = "ResetConsumables_SV2";
            this._sv2Count.ID_Status = "SV2Count";
            this._sv2Count.Location = new System.Drawing.Point(5, 215);
            this._sv2Count.Margin = new System.Windows.Forms.Padding(5);
            this._sv2Count.Name = "_sv2Count";
            this._sv2Count.Size = new System.Drawing.Size(370, 20);
            this._sv2Count.TabIndex = 40;
            // 
            // _v2Count
            // 
            this._v2Count.CustomButtonCaption = null;
            this._v2Count.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._v2Count.ID_Command = "ResetConsumables_V2";
            this._v2Count.ID_Status = "SixValveV2Count";
            this._v2Count.Location = new System.Drawing.Point(5, 65);
            this._v2Count.Margin = new System.Windows.Forms.Padding(5);
            this._v2Count.Name = "_v2Count";
            this._v2Count.Size = new System.Drawing.Size(370, 20);
            this._v2Count.TabIndex = 35;
            // 
            // _sv1Count
            // 
            this._sv1Count.CustomButtonCaption = null;
            this._sv1Count.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._sv1Count.ID_Command = "ResetConsumables_SV1";
            this._sv1Count.ID_Status = "SV1Count";
            this._sv1Count.Location = new System.Drawing.Point(5, 185);
            this._sv1Count.Margin = new System.Windows.Forms.Padding(5);
            this._sv1Count.Name = "_sv1Count";
            this._sv1Count.Size = new System.Drawing.Size(370, 20);
            this._sv1Count.TabIndex = 39;
            // 
            // _needleCount
            // 
            this._needleCount.CustomButtonCaption = null;
            this._needleCount.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._needleCount.ID_Command = "ResetConsumables_Needle";
            this._needleCount.ID_Status = "NeedleCount";
            this._needleCount.Location = new System.Drawing.Point(5, 95);
            this._needleCount.Margin = new System.Windows.Forms.Padding(5);
            this._needleCount.Name = "_needleCount";
            this._needleCount.Size = new System.Drawing.Size(370, 20);
            this._needleCount.TabIndex = 36;
            // 
            // _trapCount
            // 
            this._trapCount.CustomButtonCaption = null;
            this._trapCount.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._trapCount.ID_Command = "ResetConsumables_Trap";
            this._trapCount.ID_Status = "TrapUnitCount";
            this._trapCount.Location = new System.Drawing.Point(5, 155);
            this._trapCount.Margin = new System.Windows.Forms.Padding(5);
            this._trapCount.Name = "_trapCount";
            this._trapCount.Size = new System.Drawing.Size(370, 20);
            this._trapCount.TabIndex = 38;
            // 
            // _loopCount
            // 
            this._loopCount.CustomButtonCaption = null;
            this._loopCount.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._loopCount.ID_Command = "ResetConsumables_Loop";
            this._loopCount.ID_Status = "LoopUnitCount";
            this._loopCount.Location = new System.Drawing.Point(5, 125);
            this._loopCount.Margin = new System.Windows.Forms.Padding(5);
            this._loopCount.Name = "_loopCount";
            this._loopCount.Size = new System.Drawing.Size(370, 20);
            this._loopCount.TabIndex = 37;
            // 
            // HS20StatusUI_ConsumablesForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(390, 335);
            this.Controls.Add(this._pnlOutline);
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HS20StatusUI_ConsumablesForm";
            this.Text = "HS20StatusUI_ConsumablesForm";
            this._pnlOutline.ClientArea.ResumeLayout(false);
            this._pnlOutline.ResumeLayout(false);
            this._ultraPanelHeader.ClientArea.ResumeLayout(false);
            this._ultraPanelHeader.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion //Windows
    }
}
