namespace Calvetix.GCDriver.GCUIControl
{
    partial class EnumRadioUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._radioButton = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._label = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this._radioButton)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _radioButton
            // 
            this._radioButton.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem3.DataValue = "ValueListItem2";
            this._radioButton.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this._radioButton.Location = new System.Drawing.Point(3, 3);
            this._radioButton.Name = "_radioButton";
            this._radioButton.Size = new System.Drawing.Size(306, 16);
            this._radioButton.TabIndex = 5;
            // 
            // _label
            // 
            appearance1.TextVAlignAsString = "Middle";
            this._label.Appearance = appearance1;
            this._label.Dock = System.Windows.Forms.DockStyle.Left;
            this._label.Location = new System.Drawing.Point(0, 0);
            this._label.Name = "_label";
            this._label.Size = new System.Drawing.Size(140, 22);
            this._label.TabIndex = 16;
            this._label.Text = "lbKey";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this._radioButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(140, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(312, 22);
            this.panel1.TabIndex = 17;
            // 
            // EnumRadioUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._label);
            this.Name = "EnumRadioUI";
            this.Size = new System.Drawing.Size(461, 22);
            ((System.ComponentModel.ISupportInitialize)(this._radioButton)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.UltraWinEditors.UltraOptionSet _radioButton;
        private Infragistics.Win.Misc.UltraLabel _label;
        private System.Windows.Forms.Panel panel1;
    }
}
