/*
 * A borderless form that lists one status row per vial view model, followed by one row for the
 * transport view model, and keeps both sets of view models informed of the connection state. The
 * constructor binds StatusSummary to the summary view model's Value, so each change of that value
 * is turned into a connected flag and passed to the vial and transport view models. Dragging the
 * title label with the left button moves the window.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Calvetix.GCGenericUI;
#endregion

namespace Calvetix.GCDriver.HS20
{

	public class HS20StatusUI_VialForm : Form
	{
		#region Constants

		/// <summary>
		/// A StatusSummary equal to this value means disconnected; any other value, including an
		/// empty string, counts as connected.
		/// </summary>
		private const string DISCONNECT_SUMMARY = "NotConnected";

		#endregion

		#region Private Fields

		private string _statusSummary = string.Empty;

		private System.ComponentModel.IContainer components;

		private Infragistics.Win.Misc.UltraPanel _pnlOutline;

		private Infragistics.Win.Misc.UltraButton _btClose;

		private Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;

		private Infragistics.Win.Misc.UltraLabel _ultraLabelTitle;

		private System.Windows.Forms.FlowLayoutPanel _pnlVialCollection;

		private IVialViewModel _vialViewModel;

		private IViewModelVialRow _transportViewModel;

		private IViewModel _statusSummaryViewModel;

		private System.Drawing.Point _startMouseLocation;

		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this._pnlOutline = new Infragistics.Win.Misc.UltraPanel();
			this._pnlVialCollection = new System.Windows.Forms.FlowLayoutPanel();
			this._ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
			this._ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
			this._btClose = new Infragistics.Win.Misc.UltraButton();
			this._pnlOutline.ClientArea.SuspendLayout();
			this._pnlOutline.SuspendLayout();
			this._ultraPanelHeader.ClientArea.SuspendLayout();
			this._ultraPanelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pnlOutline
			// 
			this._pnlOutline.AutoSize = true;
			this._pnlOutline.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this._pnlOutline.ClientArea.Controls.Add(this._pnlVialCollection);
			this._pnlOutline.ClientArea.Controls.Add(this._ultraPanelHeader);
			this._pnlOutline.ClientArea.Controls.Add(this._btClose);
			this._pnlOutline.Dock = DockStyle.Fill;
			this._pnlOutline.Location = new System.Drawing.Point(0, 0);
			this._pnlOutline.Margin = new System.Windows.Forms.Padding(0);
			this._pnlOutline.Name = "_pnlOutline";
			this._pnlOutline.Size = new System.Drawing.Size(372, 470);
			this._pnlOutline.TabIndex = 31;
			// 
			// _pnlVialCollection
			// 
			this._pnlVialCollection.FlowDirection = FlowDirection.TopDown;
			this._pnlVialCollection.Location = new System.Drawing.Point(0, 20);
			this._pnlVialCollection.Margin = new System.Windows.Forms.Padding(0);
			this._pnlVialCollection.Name = "_pnlVialCollection";
			this._pnlVialCollection.Size = new System.Drawing.Size(370, 410);
			this._pnlVialCollection.TabIndex = 34;
			// 
			// _ultraPanelHeader
			// 
			appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
			this._ultraPanelHeader.Appearance = appearance6;
			this._ultraPanelHeader.ClientArea.Controls.Add(this._ultraLabelTitle);
			this._ultraPanelHeader.Dock = DockStyle.Top;
			this._ultraPanelHeader.Location = new System.Drawing.Point(0, 0);
			this._ultraPanelHeader.MaximumSize = new System.Drawing.Size(0, 19);
			this._ultraPanelHeader.Name = "_ultraPanelHeader";
			this._ultraPanelHeader.Size = new System.Drawing.Size(370, 19);
			this._ultraPanelHeader.TabIndex = 32;
			// 
			// _ultraLabelTitle
			// 
			appearance2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this._ultraLabelTitle.Appearance = appearance2;
			this._ultraLabelTitle.Dock = DockStyle.Fill;
			this._ultraLabelTitle.ImeMode = ImeMode.NoControl;
			this._ultraLabelTitle.Location = new System.Drawing.Point(0, 0);
			this._ultraLabelTitle.Name = "_ultraLabelTitle";
			this._ultraLabelTitle.Size = new System.Drawing.Size(370, 19);
			this._ultraLabelTitle.TabIndex = 2;
			this._ultraLabelTitle.Text = "Parameter settings";
			this._ultraLabelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this._ultraLabelTitle_MouseDown);
			this._ultraLabelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this._ultraLabelTitle_MouseMove);
			// 
			// _btClose
			// 
			this._btClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
			appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this._btClose.Appearance = appearance3;
			this._btClose.ButtonStyle = UIElementButtonStyle.Flat;
			appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
			appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this._btClose.HotTrackAppearance = appearance1;
			this._btClose.ImeMode = ImeMode.NoControl;
			this._btClose.Location = new System.Drawing.Point(284, 434);
			this._btClose.Name = "_btClose";
			appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
			appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			this._btClose.PressedAppearance = appearance4;
			this._btClose.ShowOutline = false;
			this._btClose.Size = new System.Drawing.Size(75, 23);
			this._btClose.TabIndex = 1;
			this._btClose.Text = "Close";
			this._btClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._btClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._btClose.Click += new System.EventHandler(this._btClose_Click);
			// 
			// HS20StatusUI_VialForm
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(372, 470);
			this.Controls.Add(this._pnlOutline);
			this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.FormBorderStyle = FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HS20StatusUI_VialForm";
			this.Text = "HS20StatusUI_VialForm";
			this._pnlOutline.ClientArea.ResumeLayout(false);
			this._pnlOutline.ResumeLayout(false);
			this._pnlOutline.PerformLayout();
			this._ultraPanelHeader.ClientArea.ResumeLayout(false);
			this._ultraPanelHeader.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Public Properties

		public string StatusSummary
		{
			get
			{
				return this._statusSummary;
			}
			set
			{
				// An unchanged value returns early, so repeated pushes from the binding do not
				// notify the view models again.
				if (this._statusSummary == value)
				{
					return;
				}

				this._statusSummary = value;

				var connected = value != DISCONNECT_SUMMARY;
				// Only the three-argument constructor sets these view models.
				this._vialViewModel.SetConnected(connected);
				this._transportViewModel.Connected = connected;
			}
		}

		#endregion

		#region Constructor and Initializations

		public HS20StatusUI_VialForm()
			: base()
		{
			InitializeComponent();
		}

		public HS20StatusUI_VialForm(IVialViewModel vialViewModel, IViewModelVialRow transportViewModel, IViewModel statusSummaryViewModel)
			: this()
		{
			this._vialViewModel = vialViewModel;
			this._transportViewModel = transportViewModel;
			this._statusSummaryViewModel = statusSummaryViewModel;
			this.DataBindings.Add(nameof(this.StatusSummary), this._statusSummaryViewModel, nameof(IViewModelString.Value));

			ConstructUI();
		}

		private void ConstructUI()
		{
			this._pnlVialCollection.Controls.Clear();

			List<IViewModelVialRow> members = this._vialViewModel.GetMembers();

			// Each row is placed at the previous row's Bottom, so the rows stack in order and the
			// transport row always comes last.
			int top = 0;
			foreach (var one in members)
			{
				var ctrl = new VialStatusUIControl(one);
				ctrl.Top = top;
				this._pnlVialCollection.Controls.Add(ctrl);

				top = ctrl.Bottom;
			}

			var transportCtrl = new VialStatusUIControl(this._transportViewModel);
			transportCtrl.Top = top;
			this._pnlVialCollection.Controls.Add(transportCtrl);

			this._ultraLabelTitle.Text = HS20UIResource.LaunchButton_Vial;
			this.Text = this._ultraLabelTitle.Text;
			this._btClose.Text = HS20UIResource.Close;
		}

		#endregion

		private void _btClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void _ultraLabelTitle_MouseDown(object sender, MouseEventArgs e)
		{
			if (!IsMouseLeftButton(e.Button))
			{
				return;
			}

			// The press point, relative to the label, is kept as the grab offset for MouseMove.
			this._startMouseLocation.X = e.X;
			this._startMouseLocation.Y = e.Y;
		}

		private bool IsMouseLeftButton(MouseButtons mouseButton)
			=> ((mouseButton & MouseButtons.Left) == MouseButtons.Left);

		private void _ultraLabelTitle_MouseMove(object sender, MouseEventArgs e)
		{
			if (!IsMouseLeftButton(e.Button))
			{
				return;
			}

			// Pressing at (10,5) and moving to (30,8) gives (20,3); converting that to screen
			// coordinates shifts the form by the mouse's movement since the press.
			var moveMouseLocation = new System.Drawing.Point(e.X - this._startMouseLocation.X, e.Y - this._startMouseLocation.Y);
			var changedLocation = this.PointToScreen(moveMouseLocation);

			this.Location = changedLocation;
		}
	}
}
