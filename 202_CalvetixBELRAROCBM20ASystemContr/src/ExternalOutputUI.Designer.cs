namespace Calvetix.BELRARO.CBM20A.SystemController
{
    partial class ExternalOutputUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalOutputUI));
			Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
			this._ultraCheckEvent4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._ultraCheckEvent3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._ultraCheckEvent2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._ultraCheckEvent1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._ultraCheckPowerOn = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckPowerOn)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraCheckEvent4
			// 
			appearance71.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraCheckEvent4.Appearance = appearance71;
			this._ultraCheckEvent4.Checked = true;
			this._ultraCheckEvent4.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this._ultraCheckEvent4, "_ultraCheckEvent4");
			this._ultraCheckEvent4.Name = "_ultraCheckEvent4";
			this._ultraCheckEvent4.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
			this._ultraCheckEvent4.CheckedValueChanged += new System.EventHandler(this.Check_CheckedChanged);
			// 
			// _ultraCheckEvent3
			// 
			appearance73.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraCheckEvent3.Appearance = appearance73;
			this._ultraCheckEvent3.Checked = true;
			this._ultraCheckEvent3.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this._ultraCheckEvent3, "_ultraCheckEvent3");
			this._ultraCheckEvent3.Name = "_ultraCheckEvent3";
			this._ultraCheckEvent3.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
			this._ultraCheckEvent3.CheckedValueChanged += new System.EventHandler(this.Check_CheckedChanged);
			// 
			// _ultraCheckEvent2
			// 
			appearance74.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraCheckEvent2.Appearance = appearance74;
			this._ultraCheckEvent2.Checked = true;
			this._ultraCheckEvent2.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this._ultraCheckEvent2, "_ultraCheckEvent2");
			this._ultraCheckEvent2.Name = "_ultraCheckEvent2";
			this._ultraCheckEvent2.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
			this._ultraCheckEvent2.CheckedValueChanged += new System.EventHandler(this.Check_CheckedChanged);
			// 
			// _ultraCheckEvent1
			// 
			appearance75.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraCheckEvent1.Appearance = appearance75;
			this._ultraCheckEvent1.Checked = true;
			this._ultraCheckEvent1.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this._ultraCheckEvent1, "_ultraCheckEvent1");
			this._ultraCheckEvent1.Name = "_ultraCheckEvent1";
			this._ultraCheckEvent1.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
			this._ultraCheckEvent1.CheckedValueChanged += new System.EventHandler(this.Check_CheckedChanged);
			// 
			// _ultraCheckPowerOn
			// 
			appearance76.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraCheckPowerOn.Appearance = appearance76;
			this._ultraCheckPowerOn.Checked = true;
			this._ultraCheckPowerOn.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this._ultraCheckPowerOn, "_ultraCheckPowerOn");
			this._ultraCheckPowerOn.Name = "_ultraCheckPowerOn";
			this._ultraCheckPowerOn.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.Check_ValidateCheckState);
			this._ultraCheckPowerOn.CheckedValueChanged += new System.EventHandler(this.Check_CheckedChanged);
			// 
			// ExternalOutputUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.Controls.Add(this._ultraCheckEvent4);
			this.Controls.Add(this._ultraCheckEvent3);
			this.Controls.Add(this._ultraCheckPowerOn);
			this.Controls.Add(this._ultraCheckEvent2);
			this.Controls.Add(this._ultraCheckEvent1);
			this.Name = "ExternalOutputUI";
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckPowerOn)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckPowerOn;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEvent4;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEvent3;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEvent2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEvent1;
    }
}
