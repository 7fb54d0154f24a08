namespace Calvetix.BELRARO.CBM20A.Pump
{
    partial class ValveControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.svIcon_10AL = new Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_10AL();
            this.svIcon_11AL = new Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_11AL();
            this.svIcon_11ALS = new Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_11ALS();
            this.svIcon_15AL = new Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_15AL();
            this.solventBlendingControl = new Calvetix.BELRARO.CBM20A.Pump.SolventBlendingControl();
            this.SuspendLayout();
            // 
            // svIcon_10AL
            // 
            this.svIcon_10AL.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.svIcon_10AL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.svIcon_10AL.Location = new System.Drawing.Point(0, 0);
            this.svIcon_10AL.Name = "svIcon_10AL";
            this.svIcon_10AL.Selected = false;
            this.svIcon_10AL.Size = new System.Drawing.Size(51, 29);
            this.svIcon_10AL.TabIndex = 0;
            this.svIcon_10AL.ValvePosition = 1;
            this.svIcon_10AL.Click += new System.EventHandler(this.svIcon_Click);
            // 
            // svIcon_11AL
            // 
            this.svIcon_11AL.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.svIcon_11AL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.svIcon_11AL.Location = new System.Drawing.Point(0, 0);
            this.svIcon_11AL.Name = "svIcon_11AL";
            this.svIcon_11AL.Selected = false;
            this.svIcon_11AL.Size = new System.Drawing.Size(66, 29);
            this.svIcon_11AL.TabIndex = 1;
            this.svIcon_11AL.ValvePosition = 0;
            this.svIcon_11AL.Click += new System.EventHandler(this.svIcon_Click);
            // 
            // svIcon_11ALS
            // 
            this.svIcon_11ALS.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.svIcon_11ALS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.svIcon_11ALS.Location = new System.Drawing.Point(0, 0);
            this.svIcon_11ALS.Name = "svIcon_11ALS";
            this.svIcon_11ALS.Selected = false;
            this.svIcon_11ALS.Size = new System.Drawing.Size(51, 29);
            this.svIcon_11ALS.TabIndex = 2;
            this.svIcon_11ALS.ValvePosition = 0;
            this.svIcon_11ALS.Click += new System.EventHandler(this.svIcon_Click);
            // 
            // svIcon_15AL
            // 
            this.svIcon_15AL.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.svIcon_15AL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.svIcon_15AL.Location = new System.Drawing.Point(0, 0);
            this.svIcon_15AL.Name = "svIcon_15AL";
            this.svIcon_15AL.Selected = false;
            this.svIcon_15AL.Size = new System.Drawing.Size(51, 29);
            this.svIcon_15AL.TabIndex = 3;
            this.svIcon_15AL.ValvePosition = 0;
            this.svIcon_15AL.Click += new System.EventHandler(this.svIcon_Click);
            // 
            // solventBlendingControl
            // 
            this.solventBlendingControl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.solventBlendingControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.solventBlendingControl.Location = new System.Drawing.Point(0, 0);
            this.solventBlendingControl.Name = "solventBlendingControl";
            this.solventBlendingControl.PercentB = 0D;
            this.solventBlendingControl.PercentC = 0D;
            this.solventBlendingControl.PercentD = 0D;
            this.solventBlendingControl.Selected = false;
            this.solventBlendingControl.Size = new System.Drawing.Size(137, 29);
            this.solventBlendingControl.TabIndex = 4;
            this.solventBlendingControl.Click += new System.EventHandler(this.solventBlendingControl_Click);
            // 
            // ValveControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.solventBlendingControl);
            this.Controls.Add(this.svIcon_15AL);
            this.Controls.Add(this.svIcon_11ALS);
            this.Controls.Add(this.svIcon_11AL);
            this.Controls.Add(this.svIcon_10AL);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ValveControl";
            this.Size = new System.Drawing.Size(137, 29);
            this.ResumeLayout(false);

        }

        #endregion

        private Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_10AL svIcon_10AL;
        private Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_11AL svIcon_11AL;
        private Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_11ALS svIcon_11ALS;
        private Calvetix.LCDriver.CBM20A.CommonUI.SVIconControl_15AL svIcon_15AL;
        private SolventBlendingControl solventBlendingControl;
    }
}
