using System.Windows.Forms;

namespace Calvetix.GCDriver.HS20 {
    partial class HS20StatusUI_ValveForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel _pnlOutline;
        private GCDriver.GCUIControl.IndicateStringControlBoolUI _sv3UI;
        private GCDriver.GCUIControl.IndicateStringControlBoolUI _sv2UI;
        private GCDriver.GCUIControl.IndicateStringControlBoolUI _sv1UI;
        private GCDriver.GCUIControl.IndicateStringControlBoolUI _v2UI;
        private GCDriver.GCUIControl.IndicateStringControlBoolUI _v1UI;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTitle;
        private GCDriver.GCUIControl.CommandButtonUI _commandButtonReset;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton _btClose;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            _pnlOutline = new Infragistics.Win.Misc.UltraPanel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            _commandButtonReset = new GCDriver.GCUIControl.CommandButtonUI();
            _v1UI = new GCDriver.GCUIControl.IndicateStringControlBoolUI();
            _sv2UI = new GCDriver.GCUIControl.IndicateStringControlBoolUI();
            _sv1UI = new GCDriver.GCUIControl.IndicateStringControlBoolUI();
            _v2UI = new GCDriver.GCUIControl.IndicateStringControlBoolUI();
            _sv3UI = new GCDriver.GCUIControl.IndicateStringControlBoolUI();
            _btClose = new Infragistics.Win.Misc.UltraButton();
            _ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
            _ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            _pnlOutline.ClientArea.SuspendLayout();
            _pnlOutline.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ultraPanel1.ClientArea.SuspendLayout();
            ultraPanel1.SuspendLayout();
            _ultraPanelHeader.ClientArea.SuspendLayout();
            _ultraPanelHeader.SuspendLayout();
            SuspendLayout();
            // _pnlOutline
            _pnlOutline.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // _pnlOutline.ClientArea
            _pnlOutline.ClientArea.Controls.Add(tableLayoutPanel1);
            _pnlOutline.Dock = DockStyle.Fill;
            _pnlOutline.Location = new System.Drawing.Point(0, 0);
            _pnlOutline.Margin = new Padding(0);
            _pnlOutline.Name = "_pnlOutline";
            _pnlOutline.Size = new System.Drawing.Size(390, 243);
            _pnlOutline.TabIndex = 30;
            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(ultraPanel1, 0, 2);
            tableLayoutPanel1.Controls.Add(_v1UI, 0, 0);
            tableLayoutPanel1.Controls.Add(_sv2UI, 0, 4);
            tableLayoutPanel1.Controls.Add(_sv1UI, 0, 3);
            tableLayoutPanel1.Controls.Add(_v2UI, 0, 1);
            tableLayoutPanel1.Controls.Add(_sv3UI, 0, 5);
            tableLayoutPanel1.Controls.Add(_btClose, 0, 6);
            tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(384, 215);
            tableLayoutPanel1.TabIndex = 37;
            // ultraPanel1
            // ultraPanel1.ClientArea
            ultraPanel1.ClientArea.Controls.Add(_commandButtonReset);
            ultraPanel1.Location = new System.Drawing.Point(5, 65);
            ultraPanel1.Margin = new Padding(5);
            ultraPanel1.Name = "ultraPanel1";
            ultraPanel1.Size = new System.Drawing.Size(370, 20);
            ultraPanel1.TabIndex = 38;
            // _commandButtonReset
            _commandButtonReset.CustomButtonCaption = null;
            _commandButtonReset.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            _commandButtonReset.ID_Command = "ResetValve";
            _commandButtonReset.Location = new System.Drawing.Point(250, 0);
            _commandButtonReset.Name = "_commandButtonReset";
            _commandButtonReset.Size = new System.Drawing.Size(120, 20);
            _commandButtonReset.TabIndex = 36;
            // _v1UI
            _v1UI.CustomButtonCaption = null;
            _v1UI.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            _v1UI.ID_Command = "SetValveOnOff_V1";
            _v1UI.ID_Status = "SixValveV1Position";
            _v1UI.InternalValue = null;
            _v1UI.InternalValue_False = "LoadOrLoop";
            _v1UI.InternalValue_True = "InjectOrTrap";
            _v1UI.Location = new System.Drawing.Point(5, 5);
            _v1UI.Margin = new Padding(5);
            _v1UI.Name = "_v1UI";
            _v1UI.Size = new System.Drawing.Size(370, 20);
            _v1UI.TabIndex = 30;
            // _sv2UI
            _sv2UI.CustomButtonCaption = null;
            _sv2UI.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            _sv2UI.ID_Command = "SetValveOnOff_SV2";
            _sv2UI.ID_Status = "PressureValveSV2Position";
            _sv2UI.InternalValue = null;
            _sv2UI.InternalValue_False = "Off";
            _sv2UI.InternalValue_True = "On";
            _sv2UI.Location = new System.Drawing.Point(5, 125);
            _sv2UI.Margin = new Padding(5);
            _sv2UI.Name = "_sv2UI";
            _sv2UI.Size = new System.Drawing.Size(370, 20);
            _sv2UI.TabIndex = 34;
            // _sv1UI
            _sv1UI.CustomButtonCaption = null;
            _sv1UI.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            _sv1UI.ID_Command = "SetValveOnOff_SV1";
            _sv1UI.ID_Status = "VentValveSV1Position";
            _sv1UI.InternalValue = null;
            _sv1UI.InternalValue_False = "Off";
            _sv1UI.InternalValue_True = "On";
            _sv1UI.Location = new System.Drawing.Point(5, 95);
            _sv1UI.Margin = new Padding(5);
            _sv1UI.Name = "_sv1UI";
            _sv1UI.Size = new System.Drawing.Size(370, 20);
            _sv1UI.TabIndex = 33;
            // _v2UI
            _v2UI.CustomButtonCaption = null;
            _v2UI.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            _v2UI.ID_Command = "SetValveOnOff_V2";
            _v2UI.ID_Status = "SixValveV2Position";
            _v2UI.InternalValue = null;
            _v2UI.InternalValue_False = "LoadOrLoop";
            _v2UI.InternalValue_True = "InjectOrTrap";
            _v2UI.Location = new System.Drawing.Point(5, 35);
            _v2UI.Margin = new Padding(5);
            _v2UI.Name = "_v2UI";
            _v2UI.Size = new System.Drawing.Size(370, 20);
            _v2UI.TabIndex = 31;
            // _sv3UI
            _sv3UI.CustomButtonCaption = null;
            _sv3UI.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            _sv3UI.ID_Command = "SetValveOnOff_SV3";
            _sv3UI.ID_Status = "PurgeValveSV3Position";
            _sv3UI.InternalValue = null;
            _sv3UI.InternalValue_False = "Off";
            _sv3UI.InternalValue_True = "On";
            _sv3UI.Location = new System.Drawing.Point(5, 155);
            _sv3UI.Margin = new Padding(5);
            _sv3UI.Name = "_sv3UI";
            _sv3UI.Size = new System.Drawing.Size(370, 20);
            _sv3UI.TabIndex = 35;
            // _btClose
            _btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance1.BackColor = System.Drawing.Color.FromArgb(236, 237, 239);
            appearance1.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            _btClose.Appearance = appearance1;
            _btClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            appearance2.BackColor = System.Drawing.Color.FromArgb(217, 234, 255);
            appearance2.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            _btClose.HotTrackAppearance = appearance2;
            _btClose.ImeMode = ImeMode.NoControl;
            _btClose.Location = new System.Drawing.Point(304, 187);
            _btClose.Margin = new Padding(5);
            _btClose.Name = "_btClose";
            appearance3.BackColor = System.Drawing.Color.FromArgb(195, 222, 255);
            appearance3.BorderColor = System.Drawing.Color.FromArgb(137, 140, 143);
            _btClose.PressedAppearance = appearance3;
            _btClose.ShowOutline = false;
            _btClose.Size = new System.Drawing.Size(75, 23);
            _btClose.TabIndex = 29;
            _btClose.Text = "Close";
            _btClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            _btClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            _btClose.Click += _btClose_Click;
            // _ultraPanelHeader
            appearance4.BackColor = System.Drawing.Color.FromArgb(84, 88, 92);
            _ultraPanelHeader.Appearance = appearance4;
            // _ultraPanelHeader.ClientArea
            _ultraPanelHeader.ClientArea.Controls.Add(_ultraLabelTitle);
            _ultraPanelHeader.Dock = DockStyle.Top;
            _ultraPanelHeader.Location = new System.Drawing.Point(0, 0);
            _ultraPanelHeader.MaximumSize = new System.Drawing.Size(0, 19);
            _ultraPanelHeader.Name = "_ultraPanelHeader";
            _ultraPanelHeader.Size = new System.Drawing.Size(390, 19);
            _ultraPanelHeader.TabIndex = 31;
            // _ultraLabelTitle
            appearance5.ForeColor = System.Drawing.Color.WhiteSmoke;
            _ultraLabelTitle.Appearance = appearance5;
            _ultraLabelTitle.Dock = DockStyle.Fill;
            _ultraLabelTitle.ImeMode = ImeMode.NoControl;
            _ultraLabelTitle.Location = new System.Drawing.Point(0, 0);
            _ultraLabelTitle.Name = "_ultraLabelTitle";
            _ultraLabelTitle.Size = new System.Drawing.Size(390, 19);
            _ultraLabelTitle.TabIndex = 2;
            _ultraLabelTitle.Text = "Parameter settings";
            _ultraLabelTitle.MouseDown += _ultraLabelTitle_MouseDown;
            _ultraLabelTitle.MouseMove += _ultraLabelTitle_MouseMove;
            // HS20StatusUI_ValveForm
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(390, 243);
            Controls.Add(_ultraPanelHeader);
            Controls.Add(_pnlOutline);
            Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "HS20StatusUI_ValveForm";
            Text = "HS20ValveForm";
            _pnlOutline.ClientArea.ResumeLayout(false);
            _pnlOutline.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ultraPanel1.ClientArea.ResumeLayout(false);
            ultraPanel1.ResumeLayout(false);
            _ultraPanelHeader.ClientArea.ResumeLayout(false);
            _ultraPanelHeader.ResumeLayout(false);
            ResumeLayout(false);
        }

    }

}
