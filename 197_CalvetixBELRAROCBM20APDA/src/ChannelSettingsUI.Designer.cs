namespace Calvetix.BELRARO.CBM20A.PDA
{
    partial class ChannelSettingsUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPopupControlContainer _ultraPopupControlContainer;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton ultraButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this._ultraTextAcquisitionSetting = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraCheckUseSignal = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextAcquisitionSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseSignal)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPopupControlContainer
            // 
            this._ultraPopupControlContainer.Opened += new System.EventHandler(this._ultraPopupControlContainer_Opened);
            this._ultraPopupControlContainer.Closed += new System.EventHandler(this._ultraPopupControlContainer_Closed);
            // 
            // _ultraTextAcquisitionSetting
            // 
            this._ultraTextAcquisitionSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this._ultraTextAcquisitionSetting.Appearance = appearance1;
            this._ultraTextAcquisitionSetting.ButtonsRight.Add(ultraButton1);
            this._errorProvider.SetIconPadding(this._ultraTextAcquisitionSetting, -35);
            this._ultraTextAcquisitionSetting.Location = new System.Drawing.Point(36, 0);
            this._ultraTextAcquisitionSetting.MaxLength = 3;
            this._ultraTextAcquisitionSetting.Name = "_ultraTextAcquisitionSetting";
            this._ultraTextAcquisitionSetting.ReadOnly = true;
            this._ultraTextAcquisitionSetting.Size = new System.Drawing.Size(261, 21);
            this._ultraTextAcquisitionSetting.TabIndex = 1;
            this._ultraTextAcquisitionSetting.Text = "1.25あああああああああああああああああああいあいあいあいあいあいあいあいあいあいあいあいあ";
            this._ultraTextAcquisitionSetting.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonL_EditorButtonClick);
            // 
            // _ultraCheckUseSignal
            // 
            this._ultraCheckUseSignal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._ultraCheckUseSignal.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._ultraCheckUseSignal.Location = new System.Drawing.Point(5, 0);
            this._ultraCheckUseSignal.Name = "_ultraCheckUseSignal";
            this._ultraCheckUseSignal.Size = new System.Drawing.Size(25, 21);
            this._ultraCheckUseSignal.TabIndex = 0;
            this._ultraCheckUseSignal.Text = "1";
            this._ultraCheckUseSignal.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.ultraCheckUseSignal_ValidateCheckState);
            this._ultraCheckUseSignal.CheckedChanged += new System.EventHandler(this.ultraCheckUseSignal_CheckedChanged);
            // 
            // ChannelSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraCheckUseSignal);
            this.Controls.Add(this._ultraTextAcquisitionSetting);
            this.Name = "ChannelSettingsUI";
            this.Size = new System.Drawing.Size(312, 21);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextAcquisitionSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseSignal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextAcquisitionSetting;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUseSignal;
    }
}
