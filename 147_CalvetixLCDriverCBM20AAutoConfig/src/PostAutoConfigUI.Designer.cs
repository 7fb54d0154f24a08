namespace Calvetix.LCDriver.CBM20A.AutoConfiguration
{
    public partial class PostAutoConfigUI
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
            Infragistics.Win.Misc.UltraLabel _ultraLabelPressureUnit;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PostAutoConfigUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboPumpMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboPressureUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraCheckFastLC = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            _ultraLabelPressureUnit = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPumpMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPressureUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckFastLC)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelPressureUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelPressureUnit.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelPressureUnit, "_ultraLabelPressureUnit");
            _ultraLabelPressureUnit.Name = "_ultraLabelPressureUnit";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // _ultraComboPumpMode
            // 
            this._ultraComboPumpMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboPumpMode, "_ultraComboPumpMode");
            this._ultraComboPumpMode.Name = "_ultraComboPumpMode";
            this._ultraComboPumpMode.ValueChanged += new System.EventHandler(this._ultraComboPumpMode_ValueChanged);
            // 
            // _ultraComboPressureUnit
            // 
            this._ultraComboPressureUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this._ultraComboPressureUnit, "_ultraComboPressureUnit");
            this._ultraComboPressureUnit.Name = "_ultraComboPressureUnit";
            this._ultraComboPressureUnit.ValueChanged += new System.EventHandler(this._ultraComboPressureUnit_ValueChanged);
            // 
            // _ultraCheckFastLC
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckFastLC.Appearance = appearance3;
            resources.ApplyResources(this._ultraCheckFastLC, "_ultraCheckFastLC");
            this._ultraCheckFastLC.Name = "_ultraCheckFastLC";
            this._ultraCheckFastLC.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheck_ValidateCheckState);
            this._ultraCheckFastLC.CheckedChanged += new System.EventHandler(this._ultraCheckFastLC_CheckedChanged);
            // 
            // PostAutoConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraCheckFastLC);
            this.Controls.Add(this._ultraComboPressureUnit);
            this.Controls.Add(_ultraLabelPressureUnit);
            this.Controls.Add(this._ultraComboPumpMode);
            this.Controls.Add(this.ultraLabel1);
            this.Name = "PostAutoConfigUI";
            this.Load += new System.EventHandler(this.PostAutoConfigUI_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.PostAutoConfigUI_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPumpMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPressureUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckFastLC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPumpMode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPressureUnit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckFastLC;
    }
}
