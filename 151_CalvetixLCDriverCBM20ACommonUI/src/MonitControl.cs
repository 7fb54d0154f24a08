/*
 * A clickable display panel that shows one value in a right-aligned label. Text, Font, label size
 * and label location are forwarded to that label, and the label's clicks are re-raised as the
 * panel's own Click event, which is also the designer's default event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace Calvetix.LCDriver.CBM20A.CommonUI {
	[DefaultEvent("Click")]
	public class MonitControl : UserControl {
		private IContainer components;
		private UltraLabel ultraLabelParam;

		public MonitControl() {
			InitializeComponent();
		}

		public Size LabelSize {
			get{return this.ultraLabelParam.Size;}
			set{this.ultraLabelParam.Size = value;}
		}
		public Point LabelLocation {
			get { return this.ultraLabelParam.Location; }
			set { this.ultraLabelParam.Location = value; }
		}

		[Bindable(true)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text {
			get { return this.ultraLabelParam.Text; }
			set { this.ultraLabelParam.Text = value; }
		}

		protected override void OnFontChanged(EventArgs e) {
			// The label's font is set before base.OnFontChanged raises FontChanged, so handlers
			// already see the label using the new font.
			this.ultraLabelParam.Font = this.Font;
			base.OnFontChanged(e);
		}

		private void OnChildClick(object sender, EventArgs e) {
			// OnClickメソッドに直接プロパティを設定すると
			// ほかのコントロールからOnClickメソッドを呼び出した場合に
			// クリックイベントのパラメータの情報が欠落するため
			OnClick(e);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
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
			this.ultraLabelParam.TabIndex = 1;
			this.ultraLabelParam.Text = "0";
			this.ultraLabelParam.Click += new EventHandler(this.OnChildClick);
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(222, 224, 227);
			this.Controls.Add(this.ultraLabelParam);
			this.Font = new Font("Segoe UI", 16.5F);
			this.ForeColor = Color.FromArgb(13, 103, 172);
			this.Name = "MonitControl";
			this.Size = new Size(84, 22);
			this.ResumeLayout(false);
		}
	}
}
