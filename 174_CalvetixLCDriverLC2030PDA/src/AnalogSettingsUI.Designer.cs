namespace Calvetix.LCDriver.LC2030.PDA
{
    partial class AnalogSettingsUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalogSettingsUI));
            this._ultraLabelDataAcquisitionSetting = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckUseReference = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraLabelCh1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelCh2 = new Infragistics.Win.Misc.UltraLabel();
            this._channel2 = new Calvetix.LCDriver.LC2030.PDA.ChannelSettingsUI();
            this._channel1 = new Calvetix.LCDriver.LC2030.PDA.ChannelSettingsUI();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelAnalog = new Infragistics.Win.Misc.UltraPanel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this._ultraPanelAnalog.ClientArea.SuspendLayout();
            this._ultraPanelAnalog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelDataAcquisitionSetting
            // 
            resources.ApplyResources(this._ultraLabelDataAcquisitionSetting, "_ultraLabelDataAcquisitionSetting");
            this._ultraLabelDataAcquisitionSetting.Name = "_ultraLabelDataAcquisitionSetting";
            // 
            // _ultraCheckUseReference
            // 
            this._ultraCheckUseReference.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bindingSource, "AnalogUseReference", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckUseReference, "_ultraCheckUseReference");
            this._ultraCheckUseReference.MinimumSize = new System.Drawing.Size(202, 21);
            this._ultraCheckUseReference.Name = "_ultraCheckUseReference";
            this._ultraCheckUseReference.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseReference_ValidateCheckState);
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.PDA.MethodUIData);
            // 
            // _ultraLabelCh1
            // 
            resources.ApplyResources(this._ultraLabelCh1, "_ultraLabelCh1");
            this._ultraLabelCh1.Name = "_ultraLabelCh1";
            // 
            // _ultraLabelCh2
            // 
            resources.ApplyResources(this._ultraLabelCh2, "_ultraLabelCh2");
            this._ultraLabelCh2.Name = "_ultraLabelCh2";
            // 
            // _channel2
            // 
            this._channel2.ChannelNumber = "2";
            this._channel2.ChannelType = Calvetix.LCDriver.LC2030.PDA.ChannelSettingsUI.EnumChannelType.Analog;
            resources.ApplyResources(this._channel2, "_channel2");
            this._channel2.Name = "_channel2";
            // 
            // _channel1
            // 
            this._channel1.ChannelNumber = "1";
            this._channel1.ChannelType = Calvetix.LCDriver.LC2030.PDA.ChannelSettingsUI.EnumChannelType.Analog;
            resources.ApplyResources(this._channel1, "_channel1");
            this._channel1.Name = "_channel1";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelAnalog, 0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _ultraPanelAnalog
            // 
            // 
            // _ultraPanelAnalog.ClientArea
            // 
            this._ultraPanelAnalog.ClientArea.Controls.Add(this._ultraLabelDataAcquisitionSetting);
            this._ultraPanelAnalog.ClientArea.Controls.Add(this._ultraLabelCh2);
            this._ultraPanelAnalog.ClientArea.Controls.Add(this._channel2);
            this._ultraPanelAnalog.ClientArea.Controls.Add(this._ultraLabelCh1);
            this._ultraPanelAnalog.ClientArea.Controls.Add(this._channel1);
            this._ultraPanelAnalog.ClientArea.Controls.Add(this._ultraCheckUseReference);
            resources.ApplyResources(this._ultraPanelAnalog, "_ultraPanelAnalog");
            this._ultraPanelAnalog.Name = "_ultraPanelAnalog";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // AnalogSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "AnalogSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._ultraPanelAnalog.ClientArea.ResumeLayout(false);
            this._ultraPanelAnalog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ChannelSettingsUI _channel2;
        private ChannelSettingsUI _channel1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDataAcquisitionSetting;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUseReference;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCh1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCh2;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelAnalog;
        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.ErrorProvider _errorProvider;
    }
}
