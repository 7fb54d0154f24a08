namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public partial class TrayNormal
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this._panelChanger = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this._comboStackA = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this._comboStackB = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this._comboStackC = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this._comboStackD = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._panelRack = new Infragistics.Win.Misc.UltraPanel();
            this._comboRack = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this._panelChanger.ClientArea.SuspendLayout();
            this._panelChanger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._comboStackA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._comboStackB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._comboStackC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._comboStackD)).BeginInit();
            this._panelRack.ClientArea.SuspendLayout();
            this._panelRack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._comboRack)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this._panelChanger);
            this.ultraPanel1.ClientArea.Controls.Add(this._panelRack);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(300, 167);
            this.ultraPanel1.TabIndex = 6;
            // 
            // _panelChanger.ClientArea
            // 
            this._panelChanger.ClientArea.Controls.Add(this.ultraLabel6);
            this._panelChanger.ClientArea.Controls.Add(this._comboStackA);
            this._panelChanger.ClientArea.Controls.Add(this.ultraLabel5);
            this._panelChanger.ClientArea.Controls.Add(this._comboStackB);
            this._panelChanger.ClientArea.Controls.Add(this.ultraLabel4);
            this._panelChanger.ClientArea.Controls.Add(this._comboStackC);
            this._panelChanger.ClientArea.Controls.Add(this.ultraLabel3);
            this._panelChanger.ClientArea.Controls.Add(this._comboStackD);
            this._panelChanger.ClientArea.Controls.Add(this.ultraLabel2);
            this._panelChanger.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelChanger.Location = new System.Drawing.Point(0, 33);
            this._panelChanger.Name = "_panelChanger";
            this._panelChanger.Size = new System.Drawing.Size(300, 134);
            this._panelChanger.TabIndex = 9;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(22, 111);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel6.TabIndex = 17;
            this.ultraLabel6.Text = "Stack A";
            // 
            // _comboStackA
            // 
            this._comboStackA.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._comboStackA.Location = new System.Drawing.Point(74, 107);
            this._comboStackA.Name = "_comboStackA";
            this._comboStackA.Size = new System.Drawing.Size(120, 21);
            this._comboStackA.TabIndex = 16;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(22, 84);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel5.TabIndex = 15;
            this.ultraLabel5.Text = "Stack B";
            // 
            // _comboStackB
            // 
            this._comboStackB.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._comboStackB.Location = new System.Drawing.Point(74, 80);
            this._comboStackB.Name = "_comboStackB";
            this._comboStackB.Size = new System.Drawing.Size(120, 21);
            this._comboStackB.TabIndex = 14;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(22, 57);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel4.TabIndex = 13;
            this.ultraLabel4.Text = "Stack C";
            // 
            // _comboStackC
            // 
            this._comboStackC.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._comboStackC.Location = new System.Drawing.Point(74, 53);
            this._comboStackC.Name = "_comboStackC";
            this._comboStackC.Size = new System.Drawing.Size(120, 21);
            this._comboStackC.TabIndex = 12;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(22, 30);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel3.TabIndex = 11;
            this.ultraLabel3.Text = "Stack D";
            // 
            // _comboStackD
            // 
            this._comboStackD.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._comboStackD.Location = new System.Drawing.Point(74, 26);
            this._comboStackD.Name = "_comboStackD";
            this._comboStackD.Size = new System.Drawing.Size(120, 21);
            this._comboStackD.TabIndex = 10;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(6, 6);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(79, 14);
            this.ultraLabel2.TabIndex = 9;
            this.ultraLabel2.Text = "Rack Changer:";
            // 
            // _panelRack.ClientArea
            // 
            this._panelRack.ClientArea.Controls.Add(this._comboRack);
            this._panelRack.ClientArea.Controls.Add(this.ultraLabel1);
            this._panelRack.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelRack.Location = new System.Drawing.Point(0, 0);
            this._panelRack.Name = "_panelRack";
            this._panelRack.Size = new System.Drawing.Size(300, 33);
            this._panelRack.TabIndex = 8;
            // 
            // _comboRack
            // 
            this._comboRack.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this._comboRack.Location = new System.Drawing.Point(74, 6);
            this._comboRack.Name = "_comboRack";
            this._comboRack.Size = new System.Drawing.Size(165, 21);
            this._comboRack.TabIndex = 9;
            this._comboRack.ValueChanged += new System.EventHandler(this._comboRack_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 10);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(59, 14);
            this.ultraLabel1.TabIndex = 8;
            this.ultraLabel1.Text = "Rack type:";
            // 
            // TrayNormal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Name = "TrayNormal";
            this.Size = new System.Drawing.Size(300, 167);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this._panelChanger.ClientArea.ResumeLayout(false);
            this._panelChanger.ClientArea.PerformLayout();
            this._panelChanger.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._comboStackA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._comboStackB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._comboStackC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._comboStackD)).EndInit();
            this._panelRack.ClientArea.ResumeLayout(false);
            this._panelRack.ClientArea.PerformLayout();
            this._panelRack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._comboRack)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel _panelChanger;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraPanel _panelRack;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _comboRack;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _comboStackA;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _comboStackB;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _comboStackC;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _comboStackD;
    }
}
