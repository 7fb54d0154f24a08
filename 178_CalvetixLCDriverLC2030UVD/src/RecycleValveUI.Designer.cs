namespace Calvetix.LCDriver.LC2030.UVD
{
    partial class RecycleValveUI
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRecycleMode;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecycleValveUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelThresholdLevel;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelThresholdLevelUnit;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelValveDelayTimeUnit;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveDelayTime;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this._ultraComboRecycleMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraNumericValveDelayTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericThresholdLevel = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelRecycleMode = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelThresholdLevel = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelThresholdLevelUnit = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelValveDelayTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveDelayTime = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRecycleMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericValveDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericThresholdLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelRecycleMode
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelRecycleMode.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelRecycleMode, "_ultraLabelRecycleMode");
            _ultraLabelRecycleMode.Name = "_ultraLabelRecycleMode";
            // 
            // _ultraLabelThresholdLevel
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelThresholdLevel.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelThresholdLevel, "_ultraLabelThresholdLevel");
            _ultraLabelThresholdLevel.Name = "_ultraLabelThresholdLevel";
            // 
            // _ultraLabelThresholdLevelUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelThresholdLevelUnit.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelThresholdLevelUnit, "_ultraLabelThresholdLevelUnit");
            _ultraLabelThresholdLevelUnit.Name = "_ultraLabelThresholdLevelUnit";
            // 
            // ultraLabelValveDelayTimeUnit
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            ultraLabelValveDelayTimeUnit.Appearance = appearance4;
            resources.ApplyResources(ultraLabelValveDelayTimeUnit, "ultraLabelValveDelayTimeUnit");
            ultraLabelValveDelayTimeUnit.Name = "ultraLabelValveDelayTimeUnit";
            // 
            // _ultraLabelValveDelayTime
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelValveDelayTime.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelValveDelayTime, "_ultraLabelValveDelayTime");
            _ultraLabelValveDelayTime.Name = "_ultraLabelValveDelayTime";
            // 
            // _ultraComboRecycleMode
            // 
            this._ultraComboRecycleMode.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "RecycleMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboRecycleMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRecycleMode, "_ultraComboRecycleMode");
            this._ultraComboRecycleMode.Name = "_ultraComboRecycleMode";
            this._ultraComboRecycleMode.ValueChanged += new System.EventHandler(this._ultraComboRecycleMode_ValueChanged);
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(MethodUIData);
            // 
            // _ultraNumericValveDelayTime
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericValveDelayTime.Appearance = appearance6;
            this._ultraNumericValveDelayTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "RecycleValveDelayTime", true));
            this._ultraNumericValveDelayTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericValveDelayTime, "_ultraNumericValveDelayTime");
            this._ultraNumericValveDelayTime.MaskInput = "n.n";
            this._ultraNumericValveDelayTime.MaxLength = 15;
            this._ultraNumericValveDelayTime.MaxValue = null;
            this._ultraNumericValveDelayTime.MinValue = null;
            this._ultraNumericValveDelayTime.Name = "_ultraNumericValveDelayTime";
            this._ultraNumericValveDelayTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericValveDelayTime.PromptChar = ' ';
            this._ultraNumericValveDelayTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraNumericThresholdLevel
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraNumericThresholdLevel.Appearance = appearance7;
            this._ultraNumericThresholdLevel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "RecycleThresholdLevel", true));
            this._ultraNumericThresholdLevel.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericThresholdLevel, "_ultraNumericThresholdLevel");
            this._ultraNumericThresholdLevel.MaskInput = "n.nnnn";
            this._ultraNumericThresholdLevel.MaxLength = 15;
            this._ultraNumericThresholdLevel.MaxValue = null;
            this._ultraNumericThresholdLevel.MinValue = null;
            this._ultraNumericThresholdLevel.Name = "_ultraNumericThresholdLevel";
            this._ultraNumericThresholdLevel.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericThresholdLevel.PromptChar = ' ';
            this._ultraNumericThresholdLevel.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // RecycleValveUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraComboRecycleMode);
            this.Controls.Add(ultraLabelValveDelayTimeUnit);
            this.Controls.Add(this._ultraNumericValveDelayTime);
            this.Controls.Add(_ultraLabelRecycleMode);
            this.Controls.Add(_ultraLabelValveDelayTime);
            this.Controls.Add(_ultraLabelThresholdLevel);
            this.Controls.Add(_ultraLabelThresholdLevelUnit);
            this.Controls.Add(this._ultraNumericThresholdLevel);
            this.Name = "RecycleValveUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRecycleMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericValveDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericThresholdLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericThresholdLevel;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericValveDelayTime;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRecycleMode;
        private System.Windows.Forms.BindingSource _bindingSource;
    }
}
