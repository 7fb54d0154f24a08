namespace Calvetix.LCDriver.CBM20A.Pump
{
    partial class SystemCheckUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を、その他の場合は false を指定します。</param>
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelTotalValue;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCheckUI));
            this._errorProviderVolume = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraNumericVolume = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            _ultraLabelTotalValue = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProviderVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanel.ClientArea
            // 
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelUnit);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraNumericVolume);
            this._ultraPanel.ClientArea.Controls.Add(_ultraLabelTotalValue);
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            // 
            // _ultraLabelTotalValue
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelTotalValue.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelTotalValue, "_ultraLabelTotalValue");
            _ultraLabelTotalValue.Name = "_ultraLabelTotalValue";
            // 
            // _ultraLabelUnit
            //
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelUnit.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelUnit, "_ultraLabelUnit");
            _ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _errorProviderVolume
            // 
            this._errorProviderVolume.ContainerControl = this;
            // 
            // _ultraNumericVolume
            // 
            resources.ApplyResources(this._ultraNumericVolume, "_ultraNumericVolume");
            this._ultraNumericVolume.Name = "_ultraNumericVolume";
            this._ultraNumericVolume.PromptChar = ' ';
            this._ultraNumericVolume.SpinIncrement = 0;
            this._ultraNumericVolume.ValueChanged += new System.EventHandler(Numeric_ValueChanged);
            this._ultraNumericVolume.Leave += new System.EventHandler(Numeric_Leave);
            // 
            // SystemCheckUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SystemCheckUI";
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ClientArea.PerformLayout();
            this._ultraPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProviderVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericVolume)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider _errorProviderVolume;

        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericVolume;
    }
}
