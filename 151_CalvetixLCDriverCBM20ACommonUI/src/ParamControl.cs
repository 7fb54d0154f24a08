/*
 * Shows one right-aligned label that covers most of a UserControl and forwards the label's clicks
 * as the control's own Click. While Selected, it draws a one-pixel frame set InnerMargin in from
 * the edge. Changing the margin or the selection repaints the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace Calvetix.LCDriver.CBM20A.CommonUI {
	/// <summary>
	/// A tile parameter that can be clicked to open its setting panel: a value label like
	/// MonitControl, inside a frame InnerMargin pixels from the edge that is drawn while Selected.
	/// </summary>
	[DefaultEvent("Click")]
	public class ParamControl : UserControl {
		private UltraLabel ultraLabelParam;
		private bool _selected;
		private int _innerMargin;

		public ParamControl() {
			InitializeComponent();
		}

		public Size LabelSize {
			get { return this.ultraLabelParam.Size; }
			set { this.ultraLabelParam.Size = value; }
		}
		public Point LabelLocation {
			get { return this.ultraLabelParam.Location; }
			set { this.ultraLabelParam.Location = value; }
		}

		/// <summary>Distance of the frame from the control's edge.</summary>
		public int InnerMargin {
			get { return _innerMargin; }
			set { _innerMargin = value; Invalidate(); }
		}

		/// <summary>While true the frame is drawn in the fore colour.</summary>
		public bool Selected {
			get { return _selected; }
			set { _selected = value; Invalidate(); }
		}

		[Bindable(true)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text {
			// The text lives only in the label, so the control and the label always show the same
			// value.
			get { return this.ultraLabelParam.Text; }
			set { this.ultraLabelParam.Text = value; }
		}

		protected override void OnFontChanged(EventArgs e) {
			// Keeps the label in step with the control's font, since the label was given no font
			// of its own.
			this.ultraLabelParam.Font = this.Font;
			base.OnFontChanged(e);
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (_selected) {
				using (Pen pen = new Pen(this.ForeColor)) {
					// The width and height are reduced by one because an outline covers one pixel
					// more than its size. With the default 84x22 size and a margin of 2, the frame
					// covers x 2..81 and y 2..19, leaving 2 pixels clear on every side.
					e.Graphics.DrawRectangle(pen, _innerMargin, _innerMargin, this.Width - 2 * _innerMargin - 1, this.Height - 2 * _innerMargin - 1);
				}
			}
		}

		private void OnChildClick(object sender, EventArgs e) {
			// The label covers the control, so without this forwarding most clicks would never
			// raise the control's Click.
			OnClick(e);
		}

		private void InitializeComponent() {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.ultraLabelParam = new UltraLabel();
			this.SuspendLayout();
			appearance1.TextHAlignAsString = "Right";
			this.ultraLabelParam.Appearance = appearance1;
			this.ultraLabelParam.Location = new Point(-3, -5);
			this.ultraLabelParam.Name = "ultraLabelParam";
			this.ultraLabelParam.Size = new Size(88, 33);
			this.ultraLabelParam.Text = "0";
			this.ultraLabelParam.Click += new EventHandler(this.OnChildClick);
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(222, 224, 227);
			this.Controls.Add(this.ultraLabelParam);
			this.Font = new Font("Segoe UI", 16.5F);
			this.ForeColor = Color.FromArgb(13, 103, 172);
			this.Name = "ParamControl";
			this.Size = new Size(84, 22);
			this.ResumeLayout(false);
		}
	}
}
