using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    partial class L_ValveControl_ISO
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_ValveControl_ISO));
            this.ultraLabelValve = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelBlending = new Infragistics.Win.Misc.UltraLabel();
            this.svIcon_10AL = new Calvetix.LCDriver.CBM20A.CommonUI.L_SVIconControl_10AL();
            this.svIcon_11AL = new Calvetix.LCDriver.CBM20A.CommonUI.L_SVIconControl_11AL();
            this.svIcon_11ALS = new Calvetix.LCDriver.CBM20A.CommonUI.L_SVIconControl_11ALS();
            this.svIcon_15AL = new Calvetix.LCDriver.CBM20A.CommonUI.L_SVIconControl_15AL();
            this.solventBlendingControl = new L_SolventBlendingControl_ISO();
            this.SuspendLayout();
            // 
            // ultraLabelValve
            // 
            resources.ApplyResources(this.ultraLabelValve, "ultraLabelValve");
            this.ultraLabelValve.Name = "ultraLabelValve";
            // 
            // ultraLabelBlending
            // 
            resources.ApplyResources(this.ultraLabelBlending, "ultraLabelBlending");
            this.ultraLabelBlending.Name = "ultraLabelBlending";
            // 
            // svIcon_10AL
            // 
            resources.ApplyResources(this.svIcon_10AL, "svIcon_10AL");
            this.svIcon_10AL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.svIcon_10AL.Name = "svIcon_10AL";
            this.svIcon_10AL.Selected = false;
            this.svIcon_10AL.ValvePosition = 1;
            this.svIcon_10AL.Click += new System.EventHandler(this.svIcon_Click);
            // 
            // svIcon_11AL
            // 
            resources.ApplyResources(this.svIcon_11AL, "svIcon_11AL");
            this.svIcon_11AL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.svIcon_11AL.Name = "svIcon_11AL";
            this.svIcon_11AL.Selected = false;
            this.svIcon_11AL.ValvePosition = 0;
            this.svIcon_11AL.Click += new System.EventHandler(this.svIcon_Click);
            // 
            // svIcon_11ALS
            // 
            resources.ApplyResources(this.svIcon_11ALS, "svIcon_11ALS");
            this.svIcon_11ALS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.svIcon_11ALS.Name = "svIcon_11ALS";
            this.svIcon_11ALS.Selected = false;
            this.svIcon_11ALS.ValvePosition = 0;
            this.svIcon_11ALS.Click += new System.EventHandler(this.svIcon_Click);
            // 
            // svIcon_15AL
            // 
            resources.ApplyResources(this.svIcon_15AL, "svIcon_15AL");
            this.svIcon_15AL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.svIcon_15AL.Name = "svIcon_15AL";
            this.svIcon_15AL.Selected = false;
            this.svIcon_15AL.ValvePosition = 0;
            this.svIcon_15AL.Click += new System.EventHandler(this.svIcon_Click);
            // 
            // solventBlendingControl
            // 
            resources.ApplyResources(this.solventBlendingControl, "solventBlendingControl");
            this.solventBlendingControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.solventBlendingControl.Name = "solventBlendingControl";
            this.solventBlendingControl.PercentB = 0D;
            this.solventBlendingControl.PercentC = 0D;
            this.solventBlendingControl.PercentD = 0D;
            this.solventBlendingControl.Selected = false;
            this.solventBlendingControl.Click += new System.EventHandler(this.solventBlendingControl_Click);
            // 
            // L_ValveControl_ISO
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.solventBlendingControl);
            this.Controls.Add(this.svIcon_15AL);
            this.Controls.Add(this.svIcon_11ALS);
            this.Controls.Add(this.svIcon_11AL);
            this.Controls.Add(this.svIcon_10AL);
            this.Controls.Add(this.ultraLabelBlending);
            this.Controls.Add(this.ultraLabelValve);
            resources.ApplyResources(this, "$this");
            this.Name = "L_ValveControl_ISO";
            this.ResumeLayout(false);

        }

        #endregion

        private Calvetix.LCDriver.CBM20A.CommonUI.L_SVIconControl_10AL svIcon_10AL;
        private Calvetix.LCDriver.CBM20A.CommonUI.L_SVIconControl_11AL svIcon_11AL;
        private Calvetix.LCDriver.CBM20A.CommonUI.L_SVIconControl_11ALS svIcon_11ALS;
        private Calvetix.LCDriver.CBM20A.CommonUI.L_SVIconControl_15AL svIcon_15AL;
        private L_SolventBlendingControl_ISO solventBlendingControl;
        private Infragistics.Win.Misc.UltraLabel ultraLabelValve;
        private Infragistics.Win.Misc.UltraLabel ultraLabelBlending;
    }
}
