namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    partial class NeedleStrokeUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NeedleStrokeUI));
            this._ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this._needleStroke = new CommonUI.NeedleStrokeCommonUI();
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraButtonOK
            // 
            resources.ApplyResources(this._ultraButtonOK, "_ultraButtonOK");
            this._ultraButtonOK.Name = "_ultraButtonOK";
            this._ultraButtonOK.Click += new System.EventHandler(this._ultraButtonOK_Click);
            // 
            // _ultraButtonCancel
            // 
            resources.ApplyResources(this._ultraButtonCancel, "_ultraButtonCancel");
            this._ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._ultraButtonCancel.Name = "_ultraButtonCancel";
            // 
            // _ultraButtonHelp
            // 
            resources.ApplyResources(this._ultraButtonHelp, "_ultraButtonHelp");
            this._ultraButtonHelp.Name = "_ultraButtonHelp";
            this._ultraButtonHelp.Click += new System.EventHandler(this._ultraButtonHelp_Click);
            // 
            // _needleStroke
            // 
            resources.ApplyResources(this._needleStroke, "_needleStroke");
            this._needleStroke.HasRackChanger = false;
            this._needleStroke.Name = "_needleStroke";
            this._needleStroke.RackData = null;
            this._needleStroke.StackA = null;
            this._needleStroke.StackB = null;
            this._needleStroke.StackC = null;
            this._needleStroke.StackD = null;
            // 
            // _ultraPanel
            // 
            this._ultraPanel.AutoScroll = true;
            // 
            // _ultraPanel.ClientArea
            // 
            this._ultraPanel.ClientArea.Controls.Add(this._needleStroke);
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            this._ultraPanel.Name = "_ultraPanel";
            // 
            // NeedleStrokeUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._ultraButtonCancel;
            this.Controls.Add(this._ultraPanel);
            this.Controls.Add(this._ultraButtonHelp);
            this.Controls.Add(this._ultraButtonCancel);
            this.Controls.Add(this._ultraButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NeedleStrokeUI";
            this.Load += new System.EventHandler(this.NeedleStrokeUI_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.NeedleStrokeUI_HelpRequested);
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraButton _ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton _ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton _ultraButtonHelp;
        private CommonUI.NeedleStrokeCommonUI _needleStroke;
        private Infragistics.Win.Misc.UltraPanel _ultraPanel;
    }
}
