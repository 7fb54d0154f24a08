namespace Calvetix.BELRARO.CBM20A.PDA
{
    partial class SystemCheckUI
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCheckUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelD2LampInterval;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelD2UnitHour;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelD2UnitVolt;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel2;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraNumericD2LampInterval = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraNumericD2LampEnergy = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelD2LampInternal = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelD2LampEnergy = new Infragistics.Win.Misc.UltraPanel();
            _ultraLabelD2LampInterval = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelD2UnitHour = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelD2UnitVolt = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericD2LampInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericD2LampEnergy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this._ultraPanelD2LampInternal.ClientArea.SuspendLayout();
            this._ultraPanelD2LampInternal.SuspendLayout();
            this._ultraPanelD2LampEnergy.ClientArea.SuspendLayout();
            this._ultraPanelD2LampEnergy.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPanel
            // 
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            this._ultraPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanel.ClientArea
            // 
            this._ultraPanel.ClientArea.Controls.Add(this._tableLayoutPanel);
            // 
            // _ultraLabelD2LampInterval
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelD2LampInterval.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelD2LampInterval, "_ultraLabelD2LampInterval");
            _ultraLabelD2LampInterval.Name = "_ultraLabelD2LampInterval";
            // 
            // _ultraLabelD2UnitHour
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelD2UnitHour.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelD2UnitHour, "_ultraLabelD2UnitHour");
            _ultraLabelD2UnitHour.Name = "_ultraLabelD2UnitHour";
            // 
            // _ultraLabelD2UnitVolt
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelD2UnitVolt.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelD2UnitVolt, "_ultraLabelD2UnitVolt");
            _ultraLabelD2UnitVolt.Name = "_ultraLabelD2UnitVolt";
            // 
            // ultraLabel2
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            ultraLabel2.Appearance = appearance3;
            resources.ApplyResources(ultraLabel2, "ultraLabel2");
            ultraLabel2.Name = "ultraLabel2";
            // 
            // _ultraNumericD2LampInterval
            // 
            resources.ApplyResources(this._ultraNumericD2LampInterval, "_ultraNumericD2LampInterval");
            this._ultraNumericD2LampInterval.Name = "_ultraNumericD2LampInterval";
            this._ultraNumericD2LampInterval.PromptChar = ' ';
            this._ultraNumericD2LampInterval.SpinIncrement = 0;
            this._ultraNumericD2LampInterval.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericD2LampInterval.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericD2LampEnergy
            // 
            resources.ApplyResources(this._ultraNumericD2LampEnergy, "_ultraNumericD2LampEnergy");
            this._ultraNumericD2LampEnergy.Name = "_ultraNumericD2LampEnergy";
            this._ultraNumericD2LampEnergy.PromptChar = ' ';
            this._ultraNumericD2LampEnergy.SpinIncrement = 0;
            this._ultraNumericD2LampEnergy.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericD2LampEnergy.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelD2LampInternal, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelD2LampEnergy, 0, 1);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _ultraPanelD2LampInternal.ClientArea
            // 
            this._ultraPanelD2LampInternal.ClientArea.Controls.Add(this._ultraNumericD2LampInterval);
            this._ultraPanelD2LampInternal.ClientArea.Controls.Add(_ultraLabelD2LampInterval);
            this._ultraPanelD2LampInternal.ClientArea.Controls.Add(_ultraLabelD2UnitHour);
            // 
            // _ultraPanelD2LampInternal
            // 
            resources.ApplyResources(this._ultraPanelD2LampInternal, "_ultraPanelD2LampInternal");
            this._ultraPanelD2LampInternal.Name = "_ultraPanelD2LampInternal";
            // 
            // _ultraPanelD2LampEnergy.ClientArea
            // 
            this._ultraPanelD2LampEnergy.ClientArea.Controls.Add(this._ultraNumericD2LampEnergy);
            this._ultraPanelD2LampEnergy.ClientArea.Controls.Add(ultraLabel2);
            this._ultraPanelD2LampEnergy.ClientArea.Controls.Add(_ultraLabelD2UnitVolt);
            // 
            // _ultraPanelD2LampEnergy
            // 
            resources.ApplyResources(this._ultraPanelD2LampEnergy, "_ultraPanelD2LampEnergy");
            this._ultraPanelD2LampEnergy.Name = "_ultraPanelD2LampEnergy";
            // 
            // SystemCheckUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SystemCheckUI";
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ClientArea.PerformLayout();
            this._ultraPanel.ResumeLayout(false);
            this._ultraPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericD2LampInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericD2LampEnergy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._ultraPanelD2LampInternal.ClientArea.ResumeLayout(false);
            this._ultraPanelD2LampInternal.ClientArea.PerformLayout();
            this._ultraPanelD2LampInternal.ResumeLayout(false);
            this._ultraPanelD2LampEnergy.ClientArea.ResumeLayout(false);
            this._ultraPanelD2LampEnergy.ClientArea.PerformLayout();
            this._ultraPanelD2LampEnergy.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericD2LampEnergy;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericD2LampInterval;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelD2LampInternal;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelD2LampEnergy;
    }
}
