namespace Calvetix.LCDriver.LC2030.IntegratedBaseUI
{
    partial class SamplingRateUI
    {
        /// <summary>
        /// コンポーネント デザイナで使用されます。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager appResources = new System.ComponentModel.ComponentResourceManager( typeof(SamplingRateUI) );
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._ultraLabelHzUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraOptionSamplingRate = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraLabelSamplingRate = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboHz = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelSecUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboSec = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSamplingRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboHz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            //
            // _ultraLabelHzUnit
            //
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            appResources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelHzUnit.Appearance = appearance5;
            appResources.ApplyResources(this._ultraLabelHzUnit, "_ultraLabelHzUnit");
            this._ultraLabelHzUnit.Name = "_ultraLabelHzUnit";
            //
            // _ultraOptionSamplingRate
            //
            appearance8.BackColorDisabled = System.Drawing.Color.FromArgb( ((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235))))) ;
            this._ultraOptionSamplingRate.Appearance = appearance8;
            this._ultraOptionSamplingRate.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionSamplingRate.CheckedIndex = 0;
            this._ultraOptionSamplingRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "SamplingRateSelectMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraOptionSamplingRate.ItemOrigin = new System.Drawing.Point( 3, 0);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = ((object)(0));
            appResources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = ((object)(1));
            appResources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSamplingRate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionSamplingRate.ItemSpacingVertical = 6;
            appResources.ApplyResources(this._ultraOptionSamplingRate, "_ultraOptionSamplingRate");
            this._ultraOptionSamplingRate.Name = "_ultraOptionSamplingRate";
            this._ultraOptionSamplingRate.TextIndentation = 5;
            this._ultraOptionSamplingRate.ValueChanged += new System.EventHandler(this._ultraOptionSamplingRate_ValueChanged);
            //
            // _ultraLabelSamplingRate
            //
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            appResources.ApplyResources(appearance6, "appearance7");
            this._ultraLabelSamplingRate.Appearance = appearance6;
            appResources.ApplyResources(this._ultraLabelSamplingRate, "_ultraLabelSamplingRate");
            this._ultraLabelSamplingRate.Name = "_ultraLabelSamplingRate";
            //
            // _ultraComboHz
            //
            this._ultraComboHz.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "SamplingRate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboHz.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            appResources.ApplyResources(this._ultraComboHz, "_ultraComboHz");
            this._ultraComboHz.Name = "_ultraComboHz";
            this._ultraComboHz.ValueChanged += new System.EventHandler(this._ultraComboHz_ValueChanged);
            //
            // _ultraLabelSecUnit
            //
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            appResources.ApplyResources(appearance1, "appearance8");
            this._ultraLabelSecUnit.Appearance = appearance1;
            appResources.ApplyResources(this._ultraLabelSecUnit, "_ultraLabelSecUnit");
            this._ultraLabelSecUnit.Name = "_ultraLabelSecUnit";
            //
            // _ultraComboSec
            //
            this._ultraComboSec.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            appResources.ApplyResources(this._ultraComboSec, "_ultraComboSec");
            this._ultraComboSec.Name = "_ultraComboSec";
            this._ultraComboSec.ValueChanged += new System.EventHandler(this._ultraComboSec_ValueChanged);
            //
            // _bindingSource
            //
            this._bindingSource.DataSource = typeof(IntegratedBaseData.BindingDataAcquisitionData);
            //
            // _errorProvider
            //
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            //
            // SamplingRateUI
            //
            appResources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraComboSec);
            this.Controls.Add(this._ultraLabelSecUnit);
            this.Controls.Add(this._ultraComboHz);
            this.Controls.Add(this._ultraLabelHzUnit);
            this.Controls.Add(this._ultraLabelSamplingRate);
            this.Controls.Add(this._ultraOptionSamplingRate);
            this.Name = "SamplingRateUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSamplingRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboHz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelHzUnit;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSamplingRate;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingRate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboHz;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSecUnit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSec;
        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.ErrorProvider _errorProvider;
    }
}
