namespace Calvetix.BELRARO.CBM20A.SystemController {
    partial class AutoPurgeSettingsUI {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Misc.UltraLabel _ultraLabelWarmUp;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoPurgeSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraTextWaitTime;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTimeUnit;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelExecuteAfter;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ultraPanelWarmUp = new Infragistics.Win.Misc.UltraPanel();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._warmUpFlowUI4 = new Calvetix.BELRARO.CBM20A.SystemController.WarmUpFlowUI();
            this._warmUpFlowUI3 = new Calvetix.BELRARO.CBM20A.SystemController.WarmUpFlowUI();
            this._warmUpFlowUI2 = new Calvetix.BELRARO.CBM20A.SystemController.WarmUpFlowUI();
            this._warmUpFlowUI1 = new Calvetix.BELRARO.CBM20A.SystemController.WarmUpFlowUI();
            this._ultraNumericWaitTime = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraPanelExecuteAfterAutopurge = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCheckRecoveryPump = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckTurnOvenOn = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            _ultraLabelWarmUp = new Infragistics.Win.Misc.UltraLabel();
            _ultraTextWaitTime = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWaitTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelExecuteAfter = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._ultraPanelWarmUp.ClientArea.SuspendLayout();
            this._ultraPanelWarmUp.SuspendLayout();
            this._tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWaitTime)).BeginInit();
            this._ultraPanelExecuteAfterAutopurge.ClientArea.SuspendLayout();
            this._ultraPanelExecuteAfterAutopurge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckRecoveryPump)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckTurnOvenOn)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelWarmUp
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelWarmUp.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelWarmUp, "_ultraLabelWarmUp");
            _ultraLabelWarmUp.Name = "_ultraLabelWarmUp";
            // 
            // _ultraTextWaitTime
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraTextWaitTime.Appearance = appearance2;
            resources.ApplyResources(_ultraTextWaitTime, "_ultraTextWaitTime");
            _ultraTextWaitTime.Name = "_ultraTextWaitTime";
            // 
            // _ultraLabelWaitTimeUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelWaitTimeUnit.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelWaitTimeUnit, "_ultraLabelWaitTimeUnit");
            _ultraLabelWaitTimeUnit.Name = "_ultraLabelWaitTimeUnit";
            // 
            // _ultraLabelExecuteAfter
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelExecuteAfter.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelExecuteAfter, "_ultraLabelExecuteAfter");
            _ultraLabelExecuteAfter.Name = "_ultraLabelExecuteAfter";
            // 
            // _ultraPanelWarmUp
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelWarmUp.Appearance = appearance5;
            resources.ApplyResources(this._ultraPanelWarmUp, "_ultraPanelWarmUp");
            this._ultraPanelWarmUp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelWarmUp.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched3D;
            // 
            // _ultraPanelWarmUp.ClientArea
            // 
            this._ultraPanelWarmUp.ClientArea.Controls.Add(this._tableLayoutPanel);
            this._ultraPanelWarmUp.ClientArea.Controls.Add(_ultraLabelWarmUp);
            this._ultraPanelWarmUp.ClientArea.Controls.Add(_ultraTextWaitTime);
            this._ultraPanelWarmUp.ClientArea.Controls.Add(this._ultraNumericWaitTime);
            this._ultraPanelWarmUp.ClientArea.Controls.Add(_ultraLabelWaitTimeUnit);
            this._ultraPanelWarmUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelWarmUp.Name = "_ultraPanelWarmUp";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._warmUpFlowUI4, 0, 3);
            this._tableLayoutPanel.Controls.Add(this._warmUpFlowUI3, 0, 2);
            this._tableLayoutPanel.Controls.Add(this._warmUpFlowUI2, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._warmUpFlowUI1, 0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _warmUpFlowUI4
            // 
            this._warmUpFlowUI4.DecimalPoint = 4;
            this._warmUpFlowUI4.Flow = 0;
            this._warmUpFlowUI4.FormErrorBaseIndex = 0;
            this._warmUpFlowUI4.IsDirty = false;
            resources.ApplyResources(this._warmUpFlowUI4, "_warmUpFlowUI4");
            this._warmUpFlowUI4.Name = "_warmUpFlowUI4";
            this._warmUpFlowUI4.PumpOpeartionMode = Calvetix.BELRARO.CBM20A.SystemController.WarmUpFlowUI.EnumPumpFlowType.Iso4_Flow;
            this._warmUpFlowUI4.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this._warmUpFlowUI_DirtyEvent);
            this._warmUpFlowUI4.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this._warmUpFlowUI_AddErrorEvent);
            // 
            // _warmUpFlowUI3
            // 
            this._warmUpFlowUI3.DecimalPoint = 4;
            this._warmUpFlowUI3.Flow = 0;
            this._warmUpFlowUI3.FormErrorBaseIndex = 0;
            this._warmUpFlowUI3.IsDirty = false;
            resources.ApplyResources(this._warmUpFlowUI3, "_warmUpFlowUI3");
            this._warmUpFlowUI3.Name = "_warmUpFlowUI3";
            this._warmUpFlowUI3.PumpOpeartionMode = Calvetix.BELRARO.CBM20A.SystemController.WarmUpFlowUI.EnumPumpFlowType.Iso3_Flow;
            this._warmUpFlowUI3.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this._warmUpFlowUI_DirtyEvent);
            this._warmUpFlowUI3.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this._warmUpFlowUI_AddErrorEvent);
            // 
            // _warmUpFlowUI2
            // 
            this._warmUpFlowUI2.DecimalPoint = 4;
            this._warmUpFlowUI2.Flow = 0;
            this._warmUpFlowUI2.FormErrorBaseIndex = 0;
            this._warmUpFlowUI2.IsDirty = false;
            resources.ApplyResources(this._warmUpFlowUI2, "_warmUpFlowUI2");
            this._warmUpFlowUI2.Name = "_warmUpFlowUI2";
            this._warmUpFlowUI2.PumpOpeartionMode = Calvetix.BELRARO.CBM20A.SystemController.WarmUpFlowUI.EnumPumpFlowType.Iso2_Flow;
            this._warmUpFlowUI2.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this._warmUpFlowUI_DirtyEvent);
            this._warmUpFlowUI2.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this._warmUpFlowUI_AddErrorEvent);
            // 
            // _warmUpFlowUI1
            // 
            this._warmUpFlowUI1.DecimalPoint = 4;
            this._warmUpFlowUI1.Flow = 0;
            this._warmUpFlowUI1.FormErrorBaseIndex = 0;
            this._warmUpFlowUI1.IsDirty = false;
            resources.ApplyResources(this._warmUpFlowUI1, "_warmUpFlowUI1");
            this._warmUpFlowUI1.Name = "_warmUpFlowUI1";
            this._warmUpFlowUI1.PumpOpeartionMode = Calvetix.BELRARO.CBM20A.SystemController.WarmUpFlowUI.EnumPumpFlowType.LPGE_Flow;
            this._warmUpFlowUI1.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this._warmUpFlowUI_DirtyEvent);
            this._warmUpFlowUI1.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this._warmUpFlowUI_AddErrorEvent);
            // 
            // _ultraNumericWaitTime
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericWaitTime.Appearance = appearance6;
            this._ultraNumericWaitTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericWaitTime, "_ultraNumericWaitTime");
            this._ultraNumericWaitTime.MaskInput = "nnn";
            this._ultraNumericWaitTime.MaxLength = 15;
            this._ultraNumericWaitTime.MaxValue = null;
            this._ultraNumericWaitTime.MinValue = null;
            this._ultraNumericWaitTime.Name = "_ultraNumericWaitTime";
            this._ultraNumericWaitTime.PromptChar = ' ';
            this._ultraNumericWaitTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericWaitTime.ValueChanged += new System.EventHandler(this._control_ValueChanged);
            this._ultraNumericWaitTime.Leave += new System.EventHandler(this._ultraNumericWaitTime_Leave);
            // 
            // _ultraPanelExecuteAfterAutopurge
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelExecuteAfterAutopurge.Appearance = appearance7;
            resources.ApplyResources(this._ultraPanelExecuteAfterAutopurge, "_ultraPanelExecuteAfterAutopurge");
            this._ultraPanelExecuteAfterAutopurge.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelExecuteAfterAutopurge.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched3D;
            // 
            // _ultraPanelExecuteAfterAutopurge.ClientArea
            // 
            this._ultraPanelExecuteAfterAutopurge.ClientArea.Controls.Add(this._ultraCheckRecoveryPump);
            this._ultraPanelExecuteAfterAutopurge.ClientArea.Controls.Add(this._ultraCheckTurnOvenOn);
            this._ultraPanelExecuteAfterAutopurge.ClientArea.Controls.Add(_ultraLabelExecuteAfter);
            this._ultraPanelExecuteAfterAutopurge.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelExecuteAfterAutopurge.Name = "_ultraPanelExecuteAfterAutopurge";
            // 
            // _ultraCheckRecoveryPump
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckRecoveryPump.Appearance = appearance8;
            resources.ApplyResources(this._ultraCheckRecoveryPump, "_ultraCheckRecoveryPump");
            this._ultraCheckRecoveryPump.Name = "_ultraCheckRecoveryPump";
            this._ultraCheckRecoveryPump.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheck_ValidateCheckState);
            this._ultraCheckRecoveryPump.CheckedChanged += new System.EventHandler(this._ultraCheck_CheckedChanged);
            // 
            // _ultraCheckTurnOvenOn
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraCheckTurnOvenOn.Appearance = appearance9;
            resources.ApplyResources(this._ultraCheckTurnOvenOn, "_ultraCheckTurnOvenOn");
            this._ultraCheckTurnOvenOn.Name = "_ultraCheckTurnOvenOn";
            this._ultraCheckTurnOvenOn.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheck_ValidateCheckState);
            this._ultraCheckTurnOvenOn.CheckedChanged += new System.EventHandler(this._ultraCheck_CheckedChanged);
            // 
            // AutoPurgeSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraPanelExecuteAfterAutopurge);
            this.Controls.Add(this._ultraPanelWarmUp);
            this.Name = "AutoPurgeSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._ultraPanelWarmUp.ClientArea.ResumeLayout(false);
            this._ultraPanelWarmUp.ClientArea.PerformLayout();
            this._ultraPanelWarmUp.ResumeLayout(false);
            this._ultraPanelWarmUp.PerformLayout();
            this._tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWaitTime)).EndInit();
            this._ultraPanelExecuteAfterAutopurge.ClientArea.ResumeLayout(false);
            this._ultraPanelExecuteAfterAutopurge.ClientArea.PerformLayout();
            this._ultraPanelExecuteAfterAutopurge.ResumeLayout(false);
            this._ultraPanelExecuteAfterAutopurge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckRecoveryPump)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckTurnOvenOn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _ultraPanelWarmUp;
        private CommonUI.CalvetixNumericEditor _ultraNumericWaitTime;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private WarmUpFlowUI _warmUpFlowUI4;
        private WarmUpFlowUI _warmUpFlowUI2;
        private WarmUpFlowUI _warmUpFlowUI1;
        private WarmUpFlowUI _warmUpFlowUI3;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelExecuteAfterAutopurge;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckRecoveryPump;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckTurnOvenOn;

    }
}
