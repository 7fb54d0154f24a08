namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
	partial class RackControlUI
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
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
			this._checkBoxAutomaticDetection = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this._ultraComboMTPOrder = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this._ultraComboEditorRackL = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this._ultraComboEditorRackR = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			((System.ComponentModel.ISupportInitialize)(this._checkBoxAutomaticDetection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraComboMTPOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorRackL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorRackR)).BeginInit();
			this.SuspendLayout();
			// 
			// _checkBoxAutomaticDetection
			// 
			this._checkBoxAutomaticDetection.Location = new System.Drawing.Point(0, 0);
			this._checkBoxAutomaticDetection.Name = "_checkBoxAutomaticDetection";
			this._checkBoxAutomaticDetection.Size = new System.Drawing.Size(179, 16);
			this._checkBoxAutomaticDetection.TabIndex = 0;
			this._checkBoxAutomaticDetection.Text = "Automatic rack type detection";
			this._checkBoxAutomaticDetection.CheckedChanged += new System.EventHandler(this.checkBoxAutomaticDetection_CheckedChanged);
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Location = new System.Drawing.Point(0, 97);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(66, 13);
			this.ultraLabel3.TabIndex = 5;
			this.ultraLabel3.Text = "MTP order:";
			// 
			// _ultraComboMTPOrder
			// 
			this._ultraComboMTPOrder.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem1.DataValue = "ValueListItem0";
			valueListItem2.DataValue = "ValueListItem1";
			this._ultraComboMTPOrder.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this._ultraComboMTPOrder.Location = new System.Drawing.Point(72, 93);
			this._ultraComboMTPOrder.Name = "_ultraComboMTPOrder";
			this._ultraComboMTPOrder.Size = new System.Drawing.Size(120, 21);
			this._ultraComboMTPOrder.TabIndex = 6;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(0, 31);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(43, 12);
			this.ultraLabel1.TabIndex = 1;
			this.ultraLabel1.Text = "Rack L:";
			// 
			// _ultraComboEditorRackL
			// 
			this._ultraComboEditorRackL.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem3.DataValue = "ValueListItem0";
			valueListItem4.DataValue = "ValueListItem1";
			valueListItem5.DataValue = "ValueListItem2";
			valueListItem6.DataValue = "ValueListItem3";
			this._ultraComboEditorRackL.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
			this._ultraComboEditorRackL.Location = new System.Drawing.Point(3, 49);
			this._ultraComboEditorRackL.Name = "_ultraComboEditorRackL";
			this._ultraComboEditorRackL.Size = new System.Drawing.Size(120, 21);
			this._ultraComboEditorRackL.TabIndex = 2;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(149, 31);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(57, 12);
			this.ultraLabel2.TabIndex = 3;
			this.ultraLabel2.Text = "Rack R:";
			// 
			// _ultraComboEditorRackR
			// 
			this._ultraComboEditorRackR.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem7.DataValue = "ValueListItem0";
			valueListItem8.DataValue = "ValueListItem1";
			valueListItem9.DataValue = "ValueListItem2";
			valueListItem10.DataValue = "ValueListItem3";
			this._ultraComboEditorRackR.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10});
			this._ultraComboEditorRackR.Location = new System.Drawing.Point(152, 49);
			this._ultraComboEditorRackR.Name = "_ultraComboEditorRackR";
			this._ultraComboEditorRackR.Size = new System.Drawing.Size(120, 21);
			this._ultraComboEditorRackR.TabIndex = 4;
			// 
			// RackControlUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._ultraComboMTPOrder);
			this.Controls.Add(this.ultraLabel3);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this._ultraComboEditorRackR);
			this.Controls.Add(this._ultraComboEditorRackL);
			this.Controls.Add(this._checkBoxAutomaticDetection);
			this.Name = "LCiRackControlUI";
			this.Size = new System.Drawing.Size(317, 197);
			((System.ComponentModel.ISupportInitialize)(this._checkBoxAutomaticDetection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraComboMTPOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorRackL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorRackR)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _checkBoxAutomaticDetection;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboMTPOrder;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorRackL;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorRackR;
	}
}
