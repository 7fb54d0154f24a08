namespace Calvetix.LCDriver.CBM20A.Pump
{
    partial class PumpOrderUI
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PumpOrderUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._ultraLabelOrder = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboMobilePhaseName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraNumericPurgeTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMobilePhaseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgeTime)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelOrder
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelOrder.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelOrder, "_ultraLabelOrder");
            this._ultraLabelOrder.Name = "_ultraLabelOrder";
            // 
            // _ultraComboMobilePhaseName
            // 
            this._ultraComboMobilePhaseName.DropDownListWidth = -1;
            this._ultraComboMobilePhaseName.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboMobilePhaseName, "_ultraComboMobilePhaseName");
            this._ultraComboMobilePhaseName.Name = "_ultraComboMobilePhaseName";
            this._ultraComboMobilePhaseName.ShowOverflowIndicator = true;
            this._ultraComboMobilePhaseName.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
            // 
            // _ultraNumericPurgeTime
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraNumericPurgeTime.Appearance = appearance2;
            this._ultraNumericPurgeTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericPurgeTime, "_ultraNumericPurgeTime");
            this._ultraNumericPurgeTime.MaskInput = "nn";
            this._ultraNumericPurgeTime.MaxLength = 15;
            this._ultraNumericPurgeTime.MaxValue = null;
            this._ultraNumericPurgeTime.MinValue = null;
            this._ultraNumericPurgeTime.Name = "_ultraNumericPurgeTime";
            this._ultraNumericPurgeTime.PromptChar = ' ';
            this._ultraNumericPurgeTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericPurgeTime.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
            this._ultraNumericPurgeTime.Leave += new System.EventHandler(this._ultraNumeric_Leave);
            // 
            // _ultraLabelUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelUnit.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // PumpOrderUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraLabelUnit);
            this.Controls.Add(this._ultraNumericPurgeTime);
            this.Controls.Add(this._ultraComboMobilePhaseName);
            this.Controls.Add(this._ultraLabelOrder);
            this.Name = "PumpOrderUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboMobilePhaseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPurgeTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelOrder;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboMobilePhaseName;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericPurgeTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
    }
}
