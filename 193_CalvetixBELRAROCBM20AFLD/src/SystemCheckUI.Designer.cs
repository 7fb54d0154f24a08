namespace Calvetix.BELRARO.CBM20A.FLD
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

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelXeLampInterval;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelD2UnitHour;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCheckUI));
            this._ultraNumericXeLampInterval = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelXeLampInterval = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelD2UnitHour = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericXeLampInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanel
            // 
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelD2UnitHour);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraNumericXeLampInterval);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelXeLampInterval);
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            // 
            // _ultraLabelXeLampInterval
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelXeLampInterval.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelXeLampInterval, "_ultraLabelXeLampInterval");
            _ultraLabelXeLampInterval.Name = "_ultraLabelXeLampInterval";
            // 
            // _ultraLabelD2UnitHour
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelD2UnitHour.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelD2UnitHour, "_ultraLabelD2UnitHour");
            _ultraLabelD2UnitHour.Name = "_ultraLabelD2UnitHour";
            // 
            // _ultraNumericXeLampInterval
            // 
            resources.ApplyResources(this._ultraNumericXeLampInterval, "_ultraNumericXeLampInterval");
            this._ultraNumericXeLampInterval.Name = "_ultraNumericXeLampInterval";
            this._ultraNumericXeLampInterval.PromptChar = ' ';
            this._ultraNumericXeLampInterval.SpinIncrement = 0;
            this._ultraNumericXeLampInterval.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericXeLampInterval.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // SystemCheckUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SystemCheckUI";
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ClientArea.PerformLayout();
            this._ultraPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericXeLampInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericXeLampInterval;
        private System.Windows.Forms.ErrorProvider _errorProvider;
    }
}
