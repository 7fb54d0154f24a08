namespace Calvetix.GCDriver.GCUIControl
{
    partial class EnumRadio_SetIntUI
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
            this._radioButton = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._grouplabel = new Infragistics.Win.Misc.UltraGroupBox();
            this._intText = new IntUI();
            ((System.ComponentModel.ISupportInitialize)(this._radioButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._grouplabel)).BeginInit();
            this._grouplabel.SuspendLayout();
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
            this._radioButton.Location = new System.Drawing.Point(8, 23);
            this._radioButton.Name = "_radioButton";
            this._radioButton.Size = new System.Drawing.Size(306, 20);
            this._radioButton.TabIndex = 4;
            // 
            // _grouplabel
            // 
            this._grouplabel.Controls.Add(this._intText);
            this._grouplabel.Controls.Add(this._radioButton);
            this._grouplabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grouplabel.Location = new System.Drawing.Point(0, 0);
            this._grouplabel.Name = "_grouplabel";
            this._grouplabel.Size = new System.Drawing.Size(419, 87);
            this._grouplabel.TabIndex = 5;
            this._grouplabel.Text = "_groupLabel";
            // 
            // _intText
            // 
            this._intText.DisplayString = "lbKey";
            this._intText.ID = "";
            this._intText.LabelVisible = true;
            this._intText.LabelWidth = 120;
            this._intText.Location = new System.Drawing.Point(150, 49);
            this._intText.Name = "_intText";
            this._intText.ReadOnly = false;
            this._intText.Size = new System.Drawing.Size(228, 22);
            this._intText.TabIndex = 5;
            this._intText.TextBoxWidth = 60;
            // 
            // EnumRadio_SetIntUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._grouplabel);
            this.Name = "Radio_TextUI3";
            this.Size = new System.Drawing.Size(419, 87);
            ((System.ComponentModel.ISupportInitialize)(this._radioButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._grouplabel)).EndInit();
            this._grouplabel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinEditors.UltraOptionSet _radioButton;
        private Infragistics.Win.Misc.UltraGroupBox _grouplabel;
        private IntUI _intText;
    }
}
