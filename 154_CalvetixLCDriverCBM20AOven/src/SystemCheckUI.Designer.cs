namespace Calvetix.LCDriver.CBM20A.Oven
{
    partial class SystemCheckUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRotaryValveL;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRotaryValveR;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCheckUI));
            this._ultraNumericRotaryValveL = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraNumericRotaryValveR = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelRotaryValveL = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRotaryValveR = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRotaryValveL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRotaryValveR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanel.ClientArea
            // 
            this._ultraPanel.ClientArea.Controls.Add(this._ultraNumericRotaryValveR);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraNumericRotaryValveL);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelRotaryValveR);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelRotaryValveL);
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            // 
            // _ultraLabelRotaryValveL
            // 
            appearance2.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelRotaryValveL.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelRotaryValveL, "_ultraLabelRotaryValveL");
            _ultraLabelRotaryValveL.Name = "_ultraLabelRotaryValveL";
            // 
            // _ultraLabelRotaryValveR
            // 
            appearance1.ForeColor = global::System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelRotaryValveR.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelRotaryValveR, "_ultraLabelRotaryValveR");
            _ultraLabelRotaryValveR.Name = "_ultraLabelRotaryValveR";
            // 
            // _ultraNumericRotaryValveL
            // 
            resources.ApplyResources(this._ultraNumericRotaryValveL, "_ultraNumericRotaryValveL");
            this._ultraNumericRotaryValveL.Name = "_ultraNumericRotaryValveL";
            this._ultraNumericRotaryValveL.PromptChar = ' ';
            this._ultraNumericRotaryValveL.SpinIncrement = 0;
            this._ultraNumericRotaryValveL.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericRotaryValveL.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericRotaryValveL.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericRotaryValveR
            // 
            resources.ApplyResources(this._ultraNumericRotaryValveR, "_ultraNumericRotaryValveR");
            this._ultraNumericRotaryValveR.Name = "_ultraNumericRotaryValveR";
            this._ultraNumericRotaryValveR.PromptChar = ' ';
            this._ultraNumericRotaryValveR.SpinIncrement = 0;
            this._ultraNumericRotaryValveR.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericRotaryValveR.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericRotaryValveR.Leave += new System.EventHandler(this.Numeric_Leave);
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
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRotaryValveL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericRotaryValveR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericRotaryValveR;

        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericRotaryValveL;

        private System.Windows.Forms.ErrorProvider _errorProvider;
    }
}
