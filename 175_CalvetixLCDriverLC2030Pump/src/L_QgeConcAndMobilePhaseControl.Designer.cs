namespace Calvetix.LCDriver.LC2030.Pump
{
    partial class L_QgeConcAndMobilePhaseControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private global::Infragistics.Win.Misc.UltraLabel _ultraLabelMobilePhase;
        private global::Infragistics.Win.Misc.UltraLabel _ultraLabel6;
        private L_ConcControl_QGE _concControl;
        private global::Calvetix.LCDriver.CBM20A.CommonUI.ParamControl _paramControlGradValve;
        private global::Infragistics.Win.Misc.UltraLabel _ultraLabelA;
        private global::Infragistics.Win.Misc.UltraLabel _ultraLabelB;
        private global::Infragistics.Win.Misc.UltraLabel _ultraLabelC;
        private global::Infragistics.Win.Misc.UltraLabel _ultraLabelD;
        private global::System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private global::Infragistics.Win.Misc.UltraPanel _ultraPanelGrad;
        private global::Infragistics.Win.Misc.UltraPanel _ultraPanelIso;
        private global::Infragistics.Win.Misc.UltraLabel _ultraLabelIsoMobilePhase;
        private global::Calvetix.LCDriver.CBM20A.CommonUI.ParamControl _paramIso;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_QgeConcAndMobilePhaseControl));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this._ultraPanelIso = new Infragistics.Win.Misc.UltraPanel();
            this._paramIso = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._ultraLabelIsoMobilePhase = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelGrad = new Infragistics.Win.Misc.UltraPanel();
            this._concControl = new Calvetix.LCDriver.LC2030.Pump.L_ConcControl_QGE();
            this._ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelD = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelC = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelB = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelA = new Infragistics.Win.Misc.UltraLabel();
            this._paramControlGradValve = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._ultraLabelMobilePhase = new Infragistics.Win.Misc.UltraLabel();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelIso.ClientArea.SuspendLayout();
            this._ultraPanelIso.SuspendLayout();
            this._ultraPanelGrad.ClientArea.SuspendLayout();
            this._ultraPanelGrad.SuspendLayout();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanelIso
            // 
            this._ultraPanelIso.ClientArea.Controls.Add(this._paramIso);
            this._ultraPanelIso.ClientArea.Controls.Add(this._ultraLabelIsoMobilePhase);
            resources.ApplyResources(this._ultraPanelIso, "_ultraPanelIso");
            this._ultraPanelIso.Name = "_ultraPanelIso";
            // 
            // _paramIso
            // 
            this._paramIso.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            resources.ApplyResources(this._paramIso, "_paramIso");
            this._paramIso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._paramIso.InnerMargin = 1;
            this._paramIso.LabelLocation = new System.Drawing.Point(-10, -7);
            this._paramIso.LabelSize = new System.Drawing.Size(101, 33);
            this._paramIso.Name = "_paramIso";
            this._paramIso.Selected = false;
            this._paramIso.Click += new System.EventHandler(this._paramIso_Click);
            // 
            // _ultraLabelIsoMobilePhase
            // 
            resources.ApplyResources(this._ultraLabelIsoMobilePhase, "_ultraLabelIsoMobilePhase");
            this._ultraLabelIsoMobilePhase.Name = "_ultraLabelIsoMobilePhase";
            // 
            // _ultraPanelGrad
            // 
            this._ultraPanelGrad.ClientArea.Controls.Add(this._concControl);
            this._ultraPanelGrad.ClientArea.Controls.Add(this._ultraLabel6);
            this._ultraPanelGrad.ClientArea.Controls.Add(this._ultraLabelD);
            this._ultraPanelGrad.ClientArea.Controls.Add(this._ultraLabelC);
            this._ultraPanelGrad.ClientArea.Controls.Add(this._ultraLabelB);
            this._ultraPanelGrad.ClientArea.Controls.Add(this._ultraLabelA);
            this._ultraPanelGrad.ClientArea.Controls.Add(this._paramControlGradValve);
            this._ultraPanelGrad.ClientArea.Controls.Add(this._ultraLabelMobilePhase);
            resources.ApplyResources(this._ultraPanelGrad, "_ultraPanelGrad");
            this._ultraPanelGrad.Name = "_ultraPanelGrad";
            // 
            // _concControl
            // 
            resources.ApplyResources(this._concControl, "_concControl");
            this._concControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._concControl.IsGradient = true;
            this._concControl.Name = "_concControl";
            this._concControl.PercentB = 0;
            this._concControl.PercentC = 0;
            this._concControl.PercentD = 0;
            this._concControl.Selected = false;
            this._concControl.ValueAvailable = true;
            this._concControl.Click += new System.EventHandler(this._concControl_Click);
            // 
            // _ultraLabel6
            // 
            resources.ApplyResources(this._ultraLabel6, "_ultraLabel6");
            this._ultraLabel6.Name = "_ultraLabel6";
            // 
            // _ultraLabelD
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelD.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelD, "_ultraLabelD");
            this._ultraLabelD.Name = "_ultraLabelD";
            this._ultraLabelD.Click += new System.EventHandler(this._paramControlGradValve_Click);
            // 
            // _ultraLabelC
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelC.Appearance = appearance6;
            resources.ApplyResources(this._ultraLabelC, "_ultraLabelC");
            this._ultraLabelC.Name = "_ultraLabelC";
            this._ultraLabelC.Click += new System.EventHandler(this._paramControlGradValve_Click);
            // 
            // _ultraLabelB
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelB.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelB, "_ultraLabelB");
            this._ultraLabelB.Name = "_ultraLabelB";
            this._ultraLabelB.Click += new System.EventHandler(this._paramControlGradValve_Click);
            // 
            // _ultraLabelA
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelA.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelA, "_ultraLabelA");
            this._ultraLabelA.Name = "_ultraLabelA";
            this._ultraLabelA.Click += new System.EventHandler(this._paramControlGradValve_Click);
            // 
            // _paramControlGradValve
            // 
            this._paramControlGradValve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            resources.ApplyResources(this._paramControlGradValve, "_paramControlGradValve");
            this._paramControlGradValve.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._paramControlGradValve.InnerMargin = 1;
            this._paramControlGradValve.LabelLocation = new System.Drawing.Point(0, 0);
            this._paramControlGradValve.LabelSize = new System.Drawing.Size(283, 23);
            this._paramControlGradValve.Name = "_paramControlGradValve";
            this._paramControlGradValve.Selected = false;
            this._paramControlGradValve.Click += new System.EventHandler(this._paramControlGradValve_Click);
            // 
            // _ultraLabelMobilePhase
            // 
            resources.ApplyResources(this._ultraLabelMobilePhase, "_ultraLabelMobilePhase");
            this._ultraLabelMobilePhase.Name = "_ultraLabelMobilePhase";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelIso, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelGrad, 0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // L_QgeConcAndMobilePhaseControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "L_QgeConcAndMobilePhaseControl";
            this._ultraPanelIso.ClientArea.ResumeLayout(false);
            this._ultraPanelIso.ResumeLayout(false);
            this._ultraPanelGrad.ClientArea.ResumeLayout(false);
            this._ultraPanelGrad.ResumeLayout(false);
            this._tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
