/*
 * Shows a borderless, draggable window that holds one resettable syringe-count indicator and a
 * close button. The parameterless constructor builds the controls and applies localized resources.
 * The data constructor then ties the indicator to a status ID and to a reset command ID for one
 * AOC, and pushes the view models into the direct-control children of the table layout. Dragging
 * records the press point on the title label in MouseDown and moves the form by the offset in
 * MouseMove, both only while the left button is held.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030UI.Status.AOC
{
    /// <summary>
    /// GC2030 AOCStatus Consumables フォーム
    /// </summary>
    public partial class AocStatusUI_ConsumablesForm : Form
    {
        /// <summary>
        /// 移動前マウス座標
        /// </summary>
        private Point _startMouseLocation;

        private System.ComponentModel.IContainer components;
        private UltraPanel _pnlOutline;
        private UltraButton _btClose;
        private UltraPanel _ultraPanelHeader;
        private UltraLabel _ultraLabelTitle;
        private IndicateControlResetUI _syringeUsedCounts;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// AocStatusUI_ConsumablesForm インスタンスを生成する
        /// </summary>
        public AocStatusUI_ConsumablesForm()
        {
            InitializeComponent();
        }

    

        /// <summary>
        /// Chains to the parameterless constructor first, so the indicator exists and its
        /// ID_Command still holds the format template when it is filled in here.
        /// </summary>
        public AocStatusUI_ConsumablesForm(IViewModelStruct viewModel, List<IDirectControlViewModel> commandViewModel,
        string syringeId,string aocNum) : this()
        {
            _syringeUsedCounts.ID_Status = syringeId;
            // Replaces {0} in the template with aocNum, e.g. aocNum "2" gives
            // ResetConsumables_AOCSyringe_2.
            _syringeUsedCounts.ID_Command = string.Format(_syringeUsedCounts.ID_Command, aocNum);

            UIControlGetter uiControlGetter = new UIControlGetter();
            // Only controls inside tableLayoutPanel1 are searched, and each one found gets the
            // same view model and command list, so controls placed elsewhere on the form are not
            // refreshed.
            List<IRootDataUIDirectControl> rootDataDirectControl = uiControlGetter.FindControls<IRootDataUIDirectControl>(tableLayoutPanel1.Controls);
            rootDataDirectControl.ForEach(one =>
            {
                one.UpdateUI(viewModel, commandViewModel);
            });
            List<IGCUICustomizableButton> custumizeableButton = uiControlGetter.FindControls<IGCUICustomizableButton>(tableLayoutPanel1.Controls);
        }

     
        /// <summary>
        /// 閉じるボタン
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// フォームタイトルキャプション MouseDown
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraLabelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Ignoring other buttons keeps the start point tied to the press that begins a
            // left-button drag.
            if (!IsMouseLeftButton(e.Button))
            {
                return;
            }

            // 移動前の位置を取得
            _startMouseLocation.X = e.X;
            _startMouseLocation.Y = e.Y;
        }

        /// <summary>
        /// マウス押下ボタン判定
        /// </summary>
        /// <param name="mouseButton">押下マウスボタン</param>
        /// <returns>true:左押下 / false:左押下以外</returns>
        private bool IsMouseLeftButton(MouseButtons mouseButton)
        {
            // Tests the Left flag with a mask, so chords such as left plus right still count as a
            // left press.
            if ((mouseButton & MouseButtons.Left) != MouseButtons.Left)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// フォームタイトルキャプション MouseMove
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void _ultraLabelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsMouseLeftButton(e.Button))
            {
                return;
            }

            // 移動量を求める
            var location = new Point(e.X - _startMouseLocation.X, e.Y - _startMouseLocation.Y);

            // 表示位置を移動
            var controlLocation = this.PointToScreen(location);
            // The offset is how far the cursor has moved since the press, in label coordinates.
            // For example, a press at (10,5) and a cursor now at (30,8) give (20,3). PointToScreen
            // turns that offset into a screen point, and with no border the client origin equals
            // Location. The form therefore shifts 20 right and 3 down, and the press point stays
            // under the cursor.
            this.Location = controlLocation;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AocStatusUI_ConsumablesForm));
            Infragistics.Win.Appearance closeAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance closeHotTrackAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance closePressedAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance headerAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance titleAppearance = new Infragistics.Win.Appearance();
            this._pnlOutline = new UltraPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this._syringeUsedCounts = new IndicateControlResetUI();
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
            this._pnlOutline.BorderStyle = UIElementBorderStyle.Solid;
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
            this.tableLayoutPanel1.Controls.Add(this._syringeUsedCounts, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._btClose, 0, 9);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _syringeUsedCounts
            // 
            this._syringeUsedCounts.CustomButtonCaption = "リセット";
            resources.ApplyResources(this._syringeUsedCounts, "_syringeUsedCounts");
            this._syringeUsedCounts.ID_Command = "ResetConsumables_AOCSyringe_{0}";
            this._syringeUsedCounts.ID_Status = "";
            this._syringeUsedCounts.Name = "_syringeUsedCounts";
            // 
            // _btClose
            // 
            resources.ApplyResources(this._btClose, "_btClose");
            closeAppearance.BackColor = Color.FromArgb(236, 237, 239);
            closeAppearance.BorderColor = Color.FromArgb(137, 140, 143);
            this._btClose.Appearance = closeAppearance;
            this._btClose.ButtonStyle = UIElementButtonStyle.Flat;
            closeHotTrackAppearance.BackColor = Color.FromArgb(217, 234, 255);
            closeHotTrackAppearance.BorderColor = Color.FromArgb(137, 140, 143);
            this._btClose.HotTrackAppearance = closeHotTrackAppearance;
            this._btClose.Name = "_btClose";
            closePressedAppearance.BackColor = Color.FromArgb(195, 222, 255);
            closePressedAppearance.BorderColor = Color.FromArgb(137, 140, 143);
            this._btClose.PressedAppearance = closePressedAppearance;
            this._btClose.ShowOutline = false;
            this._btClose.UseHotTracking = DefaultableBoolean.True;
            this._btClose.UseOsThemes = DefaultableBoolean.False;
            this._btClose.Click += new EventHandler(this._btClose_Click);
            // 
            // _ultraPanelHeader
            // 
            headerAppearance.BackColor = Color.FromArgb(84, 88, 92);
            this._ultraPanelHeader.Appearance = headerAppearance;
            // 
            // _ultraPanelHeader.ClientArea
            // 
            this._ultraPanelHeader.ClientArea.Controls.Add(this._ultraLabelTitle);
            resources.ApplyResources(this._ultraPanelHeader, "_ultraPanelHeader");
            this._ultraPanelHeader.Name = "_ultraPanelHeader";
            // 
            // _ultraLabelTitle
            // 
            titleAppearance.ForeColor = Color.WhiteSmoke;
            this._ultraLabelTitle.Appearance = titleAppearance;
            resources.ApplyResources(this._ultraLabelTitle, "_ultraLabelTitle");
            this._ultraLabelTitle.Name = "_ultraLabelTitle";
            this._ultraLabelTitle.MouseDown += new MouseEventHandler(this._ultraLabelTitle_MouseDown);
            this._ultraLabelTitle.MouseMove += new MouseEventHandler(this._ultraLabelTitle_MouseMove);
            // 
            // AocStatusUI_ConsumablesForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._pnlOutline);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AocStatusUI_ConsumablesForm";
            this._pnlOutline.ClientArea.ResumeLayout(false);
            this._pnlOutline.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this._ultraPanelHeader.ClientArea.ResumeLayout(false);
            this._ultraPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
