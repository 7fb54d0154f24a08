namespace Calvetix.BELRARO.CBM20A.FLD
{
    partial class DAOutputUI
    {
        private System.ComponentModel.IContainer components;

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
            Infragistics.Win.Misc.UltraLabel _ultraLabelOutputSignal1;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DAOutputUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelTitle1;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRecorderRange;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelOutputSignal2;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTitle2;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRecorderRange2;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this._ultraPanelAnalog1 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboRecorderRange1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboOutputSignal1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraPanelAnalog2 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboRecorderRange2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboOutputSignal2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            _ultraLabelOutputSignal1 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTitle1 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRecorderRange = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelOutputSignal2 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelTitle2 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRecorderRange2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelAnalog1.ClientArea.SuspendLayout();
            this._ultraPanelAnalog1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRecorderRange1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboOutputSignal1)).BeginInit();
            this._ultraPanelAnalog2.ClientArea.SuspendLayout();
            this._ultraPanelAnalog2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRecorderRange2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboOutputSignal2)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelOutputSignal1
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelOutputSignal1.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelOutputSignal1, "_ultraLabelOutputSignal1");
            _ultraLabelOutputSignal1.Name = "_ultraLabelOutputSignal1";
            // 
            // _ultraLabelTitle1
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelTitle1.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelTitle1, "_ultraLabelTitle1");
            _ultraLabelTitle1.Name = "_ultraLabelTitle1";
            // 
            // _ultraLabelRecorderRange
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelRecorderRange.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelRecorderRange, "_ultraLabelRecorderRange");
            _ultraLabelRecorderRange.Name = "_ultraLabelRecorderRange";
            // 
            // ultraLabelOutputSignal2
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            ultraLabelOutputSignal2.Appearance = appearance4;
            resources.ApplyResources(ultraLabelOutputSignal2, "ultraLabelOutputSignal2");
            ultraLabelOutputSignal2.Name = "ultraLabelOutputSignal2";
            // 
            // _ultraLabelTitle2
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelTitle2.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelTitle2, "_ultraLabelTitle2");
            _ultraLabelTitle2.Name = "_ultraLabelTitle2";
            // 
            // _ultraLabelRecorderRange2
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelRecorderRange2.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelRecorderRange2, "_ultraLabelRecorderRange2");
            _ultraLabelRecorderRange2.Name = "_ultraLabelRecorderRange2";
            // 
            // _ultraPanelAnalog1
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelAnalog1.Appearance = appearance7;
            this._ultraPanelAnalog1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelAnalog1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            // 
            // _ultraPanelAnalog1.ClientArea
            // 
            this._ultraPanelAnalog1.ClientArea.Controls.Add(this._ultraComboRecorderRange1);
            this._ultraPanelAnalog1.ClientArea.Controls.Add(this._ultraComboOutputSignal1);
            this._ultraPanelAnalog1.ClientArea.Controls.Add(_ultraLabelOutputSignal1);
            this._ultraPanelAnalog1.ClientArea.Controls.Add(_ultraLabelTitle1);
            this._ultraPanelAnalog1.ClientArea.Controls.Add(_ultraLabelRecorderRange);
            this._ultraPanelAnalog1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelAnalog1, "_ultraPanelAnalog1");
            this._ultraPanelAnalog1.Name = "_ultraPanelAnalog1";
            // 
            // _ultraComboRecorderRange1
            // 
            this._ultraComboRecorderRange1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRecorderRange1, "_ultraComboRecorderRange1");
            this._ultraComboRecorderRange1.Name = "_ultraComboRecorderRange1";
            this._ultraComboRecorderRange1.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboOutputSignal1
            // 
            this._ultraComboOutputSignal1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboOutputSignal1, "_ultraComboOutputSignal1");
            this._ultraComboOutputSignal1.Name = "_ultraComboOutputSignal1";
            this._ultraComboOutputSignal1.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraPanelAnalog2
            // 
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelAnalog2.Appearance = appearance8;
            this._ultraPanelAnalog2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelAnalog2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            // 
            // _ultraPanelAnalog2.ClientArea
            // 
            this._ultraPanelAnalog2.ClientArea.Controls.Add(this._ultraComboRecorderRange2);
            this._ultraPanelAnalog2.ClientArea.Controls.Add(ultraLabelOutputSignal2);
            this._ultraPanelAnalog2.ClientArea.Controls.Add(this._ultraComboOutputSignal2);
            this._ultraPanelAnalog2.ClientArea.Controls.Add(_ultraLabelTitle2);
            this._ultraPanelAnalog2.ClientArea.Controls.Add(_ultraLabelRecorderRange2);
            this._ultraPanelAnalog2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelAnalog2, "_ultraPanelAnalog2");
            this._ultraPanelAnalog2.Name = "_ultraPanelAnalog2";
            // 
            // _ultraComboRecorderRange2
            // 
            this._ultraComboRecorderRange2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRecorderRange2, "_ultraComboRecorderRange2");
            this._ultraComboRecorderRange2.Name = "_ultraComboRecorderRange2";
            this._ultraComboRecorderRange2.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // _ultraComboOutputSignal2
            // 
            this._ultraComboOutputSignal2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboOutputSignal2, "_ultraComboOutputSignal2");
            this._ultraComboOutputSignal2.Name = "_ultraComboOutputSignal2";
            this._ultraComboOutputSignal2.ValueChanged += new System.EventHandler(this.Combo_ValueChanged);
            // 
            // DAOutputUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraPanelAnalog2);
            this.Controls.Add(this._ultraPanelAnalog1);
            this.Name = "DAOutputUI";
            this._ultraPanelAnalog1.ClientArea.ResumeLayout(false);
            this._ultraPanelAnalog1.ClientArea.PerformLayout();
            this._ultraPanelAnalog1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRecorderRange1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboOutputSignal1)).EndInit();
            this._ultraPanelAnalog2.ClientArea.ResumeLayout(false);
            this._ultraPanelAnalog2.ClientArea.PerformLayout();
            this._ultraPanelAnalog2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRecorderRange2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboOutputSignal2)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraPanel _ultraPanelAnalog1;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelAnalog2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRecorderRange1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboOutputSignal1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRecorderRange2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboOutputSignal2;
    }
}
