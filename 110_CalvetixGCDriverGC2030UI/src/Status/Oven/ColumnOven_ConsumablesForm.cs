/*
 * Borderless popup that shows a column-oven consumables counter with a reset button, plus a close
 * button and a title bar for dragging the window. The parameterized constructor gives the counter
 * its status ID and then passes the view model and command list to every direct-control UI in the
 * table. Dragging stores the press point inside the title label and moves the form by the cursor's
 * offset from it on each left-button move.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GC2030UI.Status.Oven
{
    public partial class ColumnOven_ConsumablesForm : Form
    {
        /// <summary> マウスの移動距離計算用の開始位置 </summary>
        private Point _startMouseLocation;

        private System.ComponentModel.IContainer components;
        private UltraPanel _pnlOutline;
        private UltraButton _btClose;
        private UltraPanel _ultraPanelHeader;
        private UltraLabel _ultraLabelTitle;
        private IndicateControlResetUI _crgCoolantCounts;
        private TableLayoutPanel tableLayoutPanel1;

        public ColumnOven_ConsumablesForm()
        {
            this.InitializeComponent();
        }

        public ColumnOven_ConsumablesForm(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel, string crgCoolantId) : this()
        {
            // Set before UpdateUI below, so the control already carries its status ID when it
            // receives the view model.
            this._crgCoolantCounts.ID_Status = crgCoolantId;

            var by = new UIControlGetter();

            // Only controls inside tableLayoutPanel1 are searched, which includes the counter
            // control.
            var uCs = by.FindControls<IRootDataUIDirectControl>(this.tableLayoutPanel1.Controls);
            uCs.ForEach( one => one.UpdateUI(viewModel, commandViewModel) );

            var btns = by.FindControls<IGCUICustomizableButton>(this.tableLayoutPanel1.Controls);
        }

        #region UI動作
        private void _btClose_Click(object sender, EventArgs e) => this.Close();

        /// <summary>
        /// ウィンドウ移動機能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraLabelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.IsMouseLeftButton(e.Button) == false)
            {
                return;
            }

            // Label-relative coordinates, kept as the reference point for the following MouseMove
            // events.
            this._startMouseLocation.X = e.X;
            this._startMouseLocation.Y = e.Y;
        }

        private bool IsMouseLeftButton(MouseButtons mouseButton)
        {
            // Tests the Left flag, so a move with Left plus another button still counts as a left
            // drag.
            return (mouseButton & MouseButtons.Left) == MouseButtons.Left;
        }

        private void _ultraLabelTitle_MouseMove(object sender, MouseEventArgs e)
        {

            if (this.IsMouseLeftButton(e.Button) == false)
            {
                return;
            }

            // Example: press at (10,5) and move to (30,8) in the label gives (20,3). Because the
            // form has no border, PointToScreen turns this into the form's current origin plus
            // (20,3), so the window follows the cursor.
            var move = new Point(
                e.X - this._startMouseLocation.X,
                e.Y - this._startMouseLocation.Y);

            var newLocation = this.PointToScreen(move);
            this.Location = newLocation;
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The counter's reset command ID is fixed here, while its status ID stays empty until the
        /// parameterized constructor sets it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnOven_ConsumablesForm));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._pnlOutline = new UltraPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this._crgCoolantCounts = new IndicateControlResetUI();
            this._btClose = new UltraButton();
            this._ultraPanelHeader = new UltraPanel();
            this._ultraLabelTitle = new UltraLabel();
            this._pnlOutline.ClientArea.SuspendLayout();
            this._pnlOutline.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this._ultraPanelHeader.ClientArea.SuspendLayout();
            this._ultraPanelHeader.SuspendLayout();
            this.SuspendLayout();
            //
            // _pnlOutline
            //
            this._pnlOutline.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            //
            // _pnlOutline.ClientArea
            //
            this._pnlOutline.ClientArea.Controls.Add(this.tableLayoutPanel1);
            this._pnlOutline.ClientArea.Controls.Add(this._ultraPanelHeader);
            resources.ApplyResources(this._pnlOutline, "_pnlOutline");
            this._pnlOutline.Name = "_pnlOutline";
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._crgCoolantCounts, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._btClose, 0, 9);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // _crgCoolantCounts
            //
            this._crgCoolantCounts.CustomButtonCaption = "リセット";
            resources.ApplyResources(this._crgCoolantCounts, "_crgCoolantCounts");
            this._crgCoolantCounts.ID_Command = "ResetConsumables_OvenCRG";
            this._crgCoolantCounts.ID_Status = "";
            this._crgCoolantCounts.Name = "_crgCoolantCounts";
            //
            // _btClose
            //
            resources.ApplyResources(this._btClose, "_btClose");
            appearance1.BackColor = Color.FromArgb(236, 237, 239);
            appearance1.BorderColor = Color.FromArgb(137, 140, 143);
            this._btClose.Appearance = appearance1;
            this._btClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance2.BackColor = Color.FromArgb(217, 234, 255);
            appearance2.BorderColor = Color.FromArgb(137, 140, 143);
            this._btClose.HotTrackAppearance = appearance2;
            this._btClose.Name = "_btClose";
            appearance3.BackColor = Color.FromArgb(195, 222, 255);
            appearance3.BorderColor = Color.FromArgb(137, 140, 143);
            this._btClose.PressedAppearance = appearance3;
            this._btClose.ShowOutline = false;
            this._btClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btClose.Click += new EventHandler(this._btClose_Click);
            //
            // _ultraPanelHeader
            //
            appearance4.BackColor = Color.FromArgb(84, 88, 92);
            this._ultraPanelHeader.Appearance = appearance4;
            //
            // _ultraPanelHeader.ClientArea
            //
            this._ultraPanelHeader.ClientArea.Controls.Add(this._ultraLabelTitle);
            resources.ApplyResources(this._ultraPanelHeader, "_ultraPanelHeader");
            this._ultraPanelHeader.Name = "_ultraPanelHeader";
            //
            // _ultraLabelTitle
            //
            appearance5.ForeColor = Color.WhiteSmoke;
            this._ultraLabelTitle.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelTitle, "_ultraLabelTitle");
            this._ultraLabelTitle.Name = "_ultraLabelTitle";
            this._ultraLabelTitle.MouseDown += new MouseEventHandler(this._ultraLabelTitle_MouseDown);
            this._ultraLabelTitle.MouseMove += new MouseEventHandler(this._ultraLabelTitle_MouseMove);
            //
            // ColumnOven_ConsumablesForm
            //
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._pnlOutline);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColumnOven_ConsumablesForm";
            this._pnlOutline.ClientArea.ResumeLayout(false);
            this._pnlOutline.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this._ultraPanelHeader.ClientArea.ResumeLayout(false);
            this._ultraPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
