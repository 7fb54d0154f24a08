namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    partial class RinsePumpMethodPopUpUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumeric;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePumpMethod;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraCombo;
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RinsePumpMethodPopUpUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumeric = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraLabelTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinsePumpMethod = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraCombo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCombo)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelUnit.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _ultraNumeric
            // 
            resources.ApplyResources(this._ultraNumeric, "_ultraNumeric");
            this._ultraNumeric.Name = "_ultraNumeric";
            this._ultraNumeric.PromptChar = ' ';
            this._ultraNumeric.SpinIncrement = 0;
            this._ultraNumeric.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
            // 
            // _ultraLabelTime
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelTime.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelTime, "_ultraLabelTime");
            this._ultraLabelTime.Name = "_ultraLabelTime";
            // 
            // _ultraLabelRinsePumpMethod
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelRinsePumpMethod.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelRinsePumpMethod, "_ultraLabelRinsePumpMethod");
            this._ultraLabelRinsePumpMethod.Name = "_ultraLabelRinsePumpMethod";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraCombo
            // 
            this._ultraCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraCombo, "_ultraCombo");
            this._ultraCombo.Name = "_ultraCombo";
            // 
            // RinsePumpMethodPopUpUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._ultraCombo);
            this.Controls.Add(this._ultraLabelUnit);
            this.Controls.Add(this._ultraNumeric);
            this.Controls.Add(this._ultraLabelTime);
            this.Controls.Add(this._ultraLabelRinsePumpMethod);
            this.Name = "RinsePumpMethodPopUpUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCombo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
