namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
	partial class InstrumentsControlUI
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
			this._ultraLabel = new Infragistics.Win.Misc.UltraLabel();
			this._ultraInstrumentsCombo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.SuspendLayout();
			// 
			// _ultraLabel
			// 
			this._ultraLabel.Location = new System.Drawing.Point(0, 4);
			this._ultraLabel.Name = "ultraLabel1";
			this._ultraLabel.Size = new System.Drawing.Size(32, 13);
			this._ultraLabel.TabIndex = 6;
			this._ultraLabel.Text = "Type:";
			// 
			// _ultraInstrumentsCombo
			// 
			this._ultraInstrumentsCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem1.DataValue = "ValueListItem0";
			valueListItem2.DataValue = "ValueListItem1";
			this._ultraInstrumentsCombo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this._ultraInstrumentsCombo.Location = new System.Drawing.Point(81, 0);
			this._ultraInstrumentsCombo.Name = "ultraComboEditor1";
			this._ultraInstrumentsCombo.Size = new System.Drawing.Size(120, 21);
			this._ultraInstrumentsCombo.TabIndex = 6;
			// 
			// InstrumentsControlUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._ultraInstrumentsCombo);
			this.Controls.Add(this._ultraLabel);
			this.Name = "LCiInstrumentsControlUI";
			this.Size = new System.Drawing.Size(312, 150);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Infragistics.Win.Misc.UltraLabel _ultraLabel;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraInstrumentsCombo;
	}
}
