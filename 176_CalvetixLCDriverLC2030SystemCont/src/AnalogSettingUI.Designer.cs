namespace Calvetix.LCDriver.LC2030.SystemController
{
    partial class AnalogSettingUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用されているリソースに対してクリーンアップを実行します。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalogSettingUI));
            this._ultraGroupAnalogInput = new Infragistics.Win.Misc.UltraGroupBox();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._dataAcquisitionSettingUI = new Calvetix.LCDriver.LC2030.IntegratedBaseUI.DataAcquisitionSettingUI();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._samplingRateUI = new Calvetix.LCDriver.LC2030.IntegratedBaseUI.SamplingRateUI();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupAnalogInput)).BeginInit();
            this._ultraGroupAnalogInput.SuspendLayout();
            this._tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraGroupAnalogInput
            // 
            this._ultraGroupAnalogInput.Controls.Add(this._tableLayoutPanel);
            this._ultraGroupAnalogInput.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.CenterTop;
            resources.ApplyResources(this._ultraGroupAnalogInput, "_ultraGroupAnalogInput");
            this._ultraGroupAnalogInput.Name = "_ultraGroupAnalogInput";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._dataAcquisitionSettingUI, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._samplingRateUI, 0, 1);
            this._tableLayoutPanel.MaximumSize = new System.Drawing.Size(327, 162);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _dataAcquisitionSettingUI
            // 
            resources.ApplyResources(this._dataAcquisitionSettingUI, "_dataAcquisitionSettingUI");
            this._dataAcquisitionSettingUI.DataAcquisitionMode = 0;
            this._dataAcquisitionSettingUI.DataAcquisitionModeVisible = true;
            this._dataAcquisitionSettingUI.ErrorText = "";
            this._dataAcquisitionSettingUI.IsDataAcquisition = false;
            this._dataAcquisitionSettingUI.IsReadOnly = false;
            this._dataAcquisitionSettingUI.Name = "_dataAcquisitionSettingUI";
            this._dataAcquisitionSettingUI.StopTimeText = "0.01";
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.SystemController.MethodUIData);
            // 
            // _samplingRateUI
            // 
            this._samplingRateUI.DataBindings.Add(new System.Windows.Forms.Binding("Mode", this._bindingSource, "SamplingRateSelectMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._samplingRateUI.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "SamplingRate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._samplingRateUI.IsReadOnly = false;
            resources.ApplyResources(this._samplingRateUI, "_samplingRateUI");
            this._samplingRateUI.Mode = 0;
            this._samplingRateUI.Name = "_samplingRateUI";
            this._samplingRateUI.Value = null;
            // 
            // AnalogSettingUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraGroupAnalogInput);
            this.Name = "AnalogSettingUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupAnalogInput)).EndInit();
            this._ultraGroupAnalogInput.ResumeLayout(false);
            this._ultraGroupAnalogInput.PerformLayout();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Calvetix.LCDriver.LC2030.IntegratedBaseUI.DataAcquisitionSettingUI _dataAcquisitionSettingUI;
        private Calvetix.LCDriver.LC2030.IntegratedBaseUI.SamplingRateUI _samplingRateUI;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupAnalogInput;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private System.Windows.Forms.BindingSource _bindingSource;
    }
}
