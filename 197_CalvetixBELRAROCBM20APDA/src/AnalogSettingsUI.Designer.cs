namespace Calvetix.BELRARO.CBM20A.PDA {
    partial class AnalogSettingsUI : Calvetix.BELRARO.CBM20A.CommonUI.MethodUIChildControlBaseUI {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalogSettingsUI));
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this._ultraLabelDataAcquisitionSetting = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonImport = new Infragistics.Win.Misc.UltraButton();
            this._ultraCheckUseReference = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraLabelCh1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelCh2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelCh4 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelCh3 = new Infragistics.Win.Misc.UltraLabel();
            this._channel4 = new Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI();
            this._channel3 = new Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI();
            this._channel2 = new Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI();
            this._channel1 = new Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseReference)).BeginInit();
            this.SuspendLayout();
            // 
            // _errorProvider
            // 
            resources.ApplyResources(this._errorProvider, "_errorProvider");
            // 
            // _ultraLabelDataAcquisitionSetting
            // 
            resources.ApplyResources(this._ultraLabelDataAcquisitionSetting, "_ultraLabelDataAcquisitionSetting");
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraLabelDataAcquisitionSetting.Appearance = appearance11;
            this._errorProvider.SetError(this._ultraLabelDataAcquisitionSetting, global::Calvetix.BELRARO.CBM20A.PDA.Report.ConfigReportSection.ConnectionSettings_Member);
            this._errorProvider.SetIconAlignment(this._ultraLabelDataAcquisitionSetting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelDataAcquisitionSetting.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabelDataAcquisitionSetting, ((int)(resources.GetObject("_ultraLabelDataAcquisitionSetting.IconPadding"))));
            this._ultraLabelDataAcquisitionSetting.Name = "_ultraLabelDataAcquisitionSetting";
            // 
            // _ultraButtonImport
            // 
            resources.ApplyResources(this._ultraButtonImport, "_ultraButtonImport");
            this._errorProvider.SetError(this._ultraButtonImport, global::Calvetix.BELRARO.CBM20A.PDA.Report.ConfigReportSection.ConnectionSettings_Member);
            this._errorProvider.SetIconAlignment(this._ultraButtonImport, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraButtonImport.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraButtonImport, ((int)(resources.GetObject("_ultraButtonImport.IconPadding"))));
            this._ultraButtonImport.Name = "_ultraButtonImport";
            this._ultraButtonImport.Click += new System.EventHandler(this._ultraButtonImport_Click);
            // 
            // _ultraCheckUseReference
            // 
            resources.ApplyResources(this._ultraCheckUseReference, "_ultraCheckUseReference");
            this._errorProvider.SetError(this._ultraCheckUseReference, global::Calvetix.BELRARO.CBM20A.PDA.Report.ConfigReportSection.ConnectionSettings_Member);
            this._errorProvider.SetIconAlignment(this._ultraCheckUseReference, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraCheckUseReference.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraCheckUseReference, ((int)(resources.GetObject("_ultraCheckUseReference.IconPadding"))));
            this._ultraCheckUseReference.Name = "_ultraCheckUseReference";
            this._ultraCheckUseReference.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseReference_ValidateCheckState);
            // 
            // _ultraLabelCh1
            // 
            resources.ApplyResources(this._ultraLabelCh1, "_ultraLabelCh1");
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraLabelCh1.Appearance = appearance12;
            this._errorProvider.SetError(this._ultraLabelCh1, global::Calvetix.BELRARO.CBM20A.PDA.Report.ConfigReportSection.ConnectionSettings_Member);
            this._errorProvider.SetIconAlignment(this._ultraLabelCh1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelCh1.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabelCh1, ((int)(resources.GetObject("_ultraLabelCh1.IconPadding"))));
            this._ultraLabelCh1.Name = "_ultraLabelCh1";
            // 
            // _ultraLabelCh2
            // 
            resources.ApplyResources(this._ultraLabelCh2, "_ultraLabelCh2");
            resources.ApplyResources(appearance13, "appearance13");
            this._ultraLabelCh2.Appearance = appearance13;
            this._errorProvider.SetError(this._ultraLabelCh2, global::Calvetix.BELRARO.CBM20A.PDA.Report.ConfigReportSection.ConnectionSettings_Member);
            this._errorProvider.SetIconAlignment(this._ultraLabelCh2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelCh2.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabelCh2, ((int)(resources.GetObject("_ultraLabelCh2.IconPadding"))));
            this._ultraLabelCh2.Name = "_ultraLabelCh2";
            // 
            // _ultraLabelCh4
            // 
            resources.ApplyResources(this._ultraLabelCh4, "_ultraLabelCh4");
            resources.ApplyResources(appearance14, "appearance14");
            this._ultraLabelCh4.Appearance = appearance14;
            this._errorProvider.SetError(this._ultraLabelCh4, global::Calvetix.BELRARO.CBM20A.PDA.Report.ConfigReportSection.ConnectionSettings_Member);
            this._errorProvider.SetIconAlignment(this._ultraLabelCh4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelCh4.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabelCh4, ((int)(resources.GetObject("_ultraLabelCh4.IconPadding"))));
            this._ultraLabelCh4.Name = "_ultraLabelCh4";
            // 
            // _ultraLabelCh3
            // 
            resources.ApplyResources(this._ultraLabelCh3, "_ultraLabelCh3");
            resources.ApplyResources(appearance15, "appearance15");
            this._ultraLabelCh3.Appearance = appearance15;
            this._errorProvider.SetError(this._ultraLabelCh3, global::Calvetix.BELRARO.CBM20A.PDA.Report.ConfigReportSection.ConnectionSettings_Member);
            this._errorProvider.SetIconAlignment(this._ultraLabelCh3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelCh3.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._ultraLabelCh3, ((int)(resources.GetObject("_ultraLabelCh3.IconPadding"))));
            this._ultraLabelCh3.Name = "_ultraLabelCh3";
            // 
            // _channel4
            // 
            resources.ApplyResources(this._channel4, "_channel4");
            this._channel4.ChannelNumber = "4";
            this._channel4.ChannelType = Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.Analog;
            this._errorProvider.SetError(this._channel4, global::Calvetix.BELRARO.CBM20A.PDA.Report.ConfigReportSection.ConnectionSettings_Member);
            this._errorProvider.SetIconAlignment(this._channel4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_channel4.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._channel4, ((int)(resources.GetObject("_channel4.IconPadding"))));
            this._channel4.Name = "_channel4";
            this._channel4.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.channel_DirtyEvent);
            this._channel4.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.channel_AddErrorEvent);
            // 
            // _channel3
            // 
            resources.ApplyResources(this._channel3, "_channel3");
            this._channel3.ChannelNumber = "3";
            this._channel3.ChannelType = Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.Analog;
            this._errorProvider.SetError(this._channel3, global::Calvetix.BELRARO.CBM20A.PDA.Report.ConfigReportSection.ConnectionSettings_Member);
            this._errorProvider.SetIconAlignment(this._channel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_channel3.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._channel3, ((int)(resources.GetObject("_channel3.IconPadding"))));
            this._channel3.Name = "_channel3";
            this._channel3.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.channel_DirtyEvent);
            this._channel3.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.channel_AddErrorEvent);
            // 
            // _channel2
            // 
            resources.ApplyResources(this._channel2, "_channel2");
            this._channel2.ChannelNumber = "2";
            this._channel2.ChannelType = Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.Analog;
            this._errorProvider.SetError(this._channel2, global::Calvetix.BELRARO.CBM20A.PDA.Report.ConfigReportSection.ConnectionSettings_Member);
            this._errorProvider.SetIconAlignment(this._channel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_channel2.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._channel2, ((int)(resources.GetObject("_channel2.IconPadding"))));
            this._channel2.Name = "_channel2";
            this._channel2.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.channel_DirtyEvent);
            this._channel2.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.channel_AddErrorEvent);
            // 
            // _channel1
            // 
            resources.ApplyResources(this._channel1, "_channel1");
            this._channel1.ChannelNumber = "1";
            this._channel1.ChannelType = Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.Analog;
            this._errorProvider.SetError(this._channel1, global::Calvetix.BELRARO.CBM20A.PDA.Report.ConfigReportSection.ConnectionSettings_Member);
            this._errorProvider.SetIconAlignment(this._channel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_channel1.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._channel1, ((int)(resources.GetObject("_channel1.IconPadding"))));
            this._channel1.Name = "_channel1";
            this._channel1.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.channel_DirtyEvent);
            this._channel1.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.channel_AddErrorEvent);
            // 
            // AnalogSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraLabelCh4);
            this.Controls.Add(this._ultraLabelCh3);
            this.Controls.Add(this._ultraLabelCh2);
            this.Controls.Add(this._ultraLabelCh1);
            this.Controls.Add(this._ultraCheckUseReference);
            this.Controls.Add(this._channel1);
            this.Controls.Add(this._channel2);
            this.Controls.Add(this._channel3);
            this.Controls.Add(this._channel4);
            this.Controls.Add(this._ultraButtonImport);
            this.Controls.Add(this._ultraLabelDataAcquisitionSetting);
            this._errorProvider.SetError(this, global::Calvetix.BELRARO.CBM20A.PDA.Report.ConfigReportSection.ConnectionSettings_Member);
            this._errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this._errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "AnalogSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseReference)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ChannelSettingsUI _channel4;
        private ChannelSettingsUI _channel3;
        private ChannelSettingsUI _channel2;
        private ChannelSettingsUI _channel1;
        private Infragistics.Win.Misc.UltraButton _ultraButtonImport;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUseReference;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCh1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCh2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCh4;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelCh3;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDataAcquisitionSetting;
    }
}
