using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    partial class AutoPurgeSettingsUI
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
            Infragistics.Win.Misc.UltraLabel _ultraTextWaitTime;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoPurgeSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelWaitTimeUnit;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelFlow;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelFlowUnit;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this._ultraPanelExecuteAfterAutopurge = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericWaitTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraCheckRecoveryPump = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckTurnOvenOn = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraGroupWarmUp = new Infragistics.Win.Misc.UltraGroupBox();
            this.calvetixNumericEditor1 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._warmUpFlowUI = new Calvetix.LCDriver.LC2030.SystemController.WarmUpFlowUI();
            this._ultraGroupExecuteAfter = new Infragistics.Win.Misc.UltraGroupBox();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraTextWaitTime = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelWaitTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelFlow = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelExecuteAfterAutopurge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckRecoveryPump)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckTurnOvenOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupWarmUp)).BeginInit();
            this._ultraGroupWarmUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calvetixNumericEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupExecuteAfter)).BeginInit();
            this._ultraGroupExecuteAfter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraTextWaitTime
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraTextWaitTime.Appearance = appearance1;
            resources.ApplyResources(_ultraTextWaitTime, "_ultraTextWaitTime");
            _ultraTextWaitTime.Name = "_ultraTextWaitTime";
            // 
            // _ultraLabelWaitTimeUnit
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelWaitTimeUnit.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelWaitTimeUnit, "_ultraLabelWaitTimeUnit");
            _ultraLabelWaitTimeUnit.Name = "_ultraLabelWaitTimeUnit";
            // 
            // _ultraLabelFlow
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelFlow.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelFlow, "_ultraLabelFlow");
            _ultraLabelFlow.Name = "_ultraLabelFlow";
            // 
            // _ultraLabelFlowUnit
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelFlowUnit.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelFlowUnit, "_ultraLabelFlowUnit");
            _ultraLabelFlowUnit.Name = "_ultraLabelFlowUnit";
            // 
            // _ultraPanelExecuteAfterAutopurge
            // 
            resources.ApplyResources(this._ultraPanelExecuteAfterAutopurge, "_ultraPanelExecuteAfterAutopurge");
            this._ultraPanelExecuteAfterAutopurge.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelExecuteAfterAutopurge.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelExecuteAfterAutopurge.Name = "_ultraPanelExecuteAfterAutopurge";
            // 
            // _ultraNumericWaitTime
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericWaitTime.Appearance = appearance5;
            this._ultraNumericWaitTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "WarmUpWaitTime", true));
            this._ultraNumericWaitTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericWaitTime, "_ultraNumericWaitTime");
            this._ultraNumericWaitTime.MaskInput = "nnn";
            this._ultraNumericWaitTime.MaxLength = 15;
            this._ultraNumericWaitTime.MaxValue = null;
            this._ultraNumericWaitTime.MinValue = null;
            this._ultraNumericWaitTime.Name = "_ultraNumericWaitTime";
            this._ultraNumericWaitTime.PromptChar = ' ';
            this._ultraNumericWaitTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.ControlOnly;
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.SystemController.MethodUIData);
            // 
            // _ultraCheckRecoveryPump
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckRecoveryPump.Appearance = appearance6;
            this._ultraCheckRecoveryPump.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "TurnPumpOnAfterPurge", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckRecoveryPump, "_ultraCheckRecoveryPump");
            this._ultraCheckRecoveryPump.Name = "_ultraCheckRecoveryPump";
            this._ultraCheckRecoveryPump.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheck_ValidateCheckState);
            // 
            // _ultraCheckTurnOvenOn
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckTurnOvenOn.Appearance = appearance7;
            this._ultraCheckTurnOvenOn.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "TurnOvenOnAfterPurge", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckTurnOvenOn, "_ultraCheckTurnOvenOn");
            this._ultraCheckTurnOvenOn.Name = "_ultraCheckTurnOvenOn";
            this._ultraCheckTurnOvenOn.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheck_ValidateCheckState);
            // 
            // _ultraGroupWarmUp
            // 
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupWarmUp.Appearance = appearance8;
            this._ultraGroupWarmUp.Controls.Add(_ultraLabelFlowUnit);
            this._ultraGroupWarmUp.Controls.Add(this.calvetixNumericEditor1);
            this._ultraGroupWarmUp.Controls.Add(_ultraLabelFlow);
            this._ultraGroupWarmUp.Controls.Add(this._warmUpFlowUI);
            this._ultraGroupWarmUp.Controls.Add(_ultraTextWaitTime);
            this._ultraGroupWarmUp.Controls.Add(this._ultraNumericWaitTime);
            this._ultraGroupWarmUp.Controls.Add(_ultraLabelWaitTimeUnit);
            this._ultraGroupWarmUp.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.CenterTop;
            resources.ApplyResources(this._ultraGroupWarmUp, "_ultraGroupWarmUp");
            this._ultraGroupWarmUp.Name = "_ultraGroupWarmUp";
            // 
            // calvetixNumericEditor1
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this.calvetixNumericEditor1.Appearance = appearance9;
            this.calvetixNumericEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "WarmUpFlow", true));
            this.calvetixNumericEditor1.IsRoundDigit = false;
            resources.ApplyResources(this.calvetixNumericEditor1, "calvetixNumericEditor1");
            this.calvetixNumericEditor1.MaskInput = "nnn.nnnn";
            this.calvetixNumericEditor1.MaxLength = 15;
            this.calvetixNumericEditor1.MaxValue = null;
            this.calvetixNumericEditor1.MinValue = null;
            this.calvetixNumericEditor1.Name = "calvetixNumericEditor1";
            this.calvetixNumericEditor1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.calvetixNumericEditor1.PromptChar = ' ';
            this.calvetixNumericEditor1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.ControlOnly;
            // 
            // _warmUpFlowUI
            // 
            this._warmUpFlowUI.DecimalPoint = 4;
            this._warmUpFlowUI.Flow = 10D;
            this._warmUpFlowUI.FormErrorBaseIndex = 0;
            this._warmUpFlowUI.IsAvailable = false;
            this._warmUpFlowUI.IsDirty = false;
            resources.ApplyResources(this._warmUpFlowUI, "_warmUpFlowUI");
            this._warmUpFlowUI.MaxWarmUpFlow = 0D;
            this._warmUpFlowUI.Name = "_warmUpFlowUI";
            this._warmUpFlowUI.PumpOpeartionMode = Calvetix.LCDriver.LC2030.SystemController.WarmUpFlowUI.EnumPumpFlowType.Unknown;
            // 
            // _ultraGroupExecuteAfter
            // 
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupExecuteAfter.Appearance = appearance10;
            this._ultraGroupExecuteAfter.Controls.Add(this._ultraCheckRecoveryPump);
            this._ultraGroupExecuteAfter.Controls.Add(this._ultraPanelExecuteAfterAutopurge);
            this._ultraGroupExecuteAfter.Controls.Add(this._ultraCheckTurnOvenOn);
            this._ultraGroupExecuteAfter.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.CenterTop;
            resources.ApplyResources(this._ultraGroupExecuteAfter, "_ultraGroupExecuteAfter");
            this._ultraGroupExecuteAfter.Name = "_ultraGroupExecuteAfter";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // AutoPurgeSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraGroupExecuteAfter);
            this.Controls.Add(this._ultraGroupWarmUp);
            this.Name = "AutoPurgeSettingsUI";
            this._ultraPanelExecuteAfterAutopurge.ResumeLayout(false);
            this._ultraPanelExecuteAfterAutopurge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckRecoveryPump)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckTurnOvenOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupWarmUp)).EndInit();
            this._ultraGroupWarmUp.ResumeLayout(false);
            this._ultraGroupWarmUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calvetixNumericEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupExecuteAfter)).EndInit();
            this._ultraGroupExecuteAfter.ResumeLayout(false);
            this._ultraGroupExecuteAfter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private Infragistics.Win.Misc.UltraPanel _ultraPanelExecuteAfterAutopurge;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericWaitTime;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckRecoveryPump;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckTurnOvenOn;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupWarmUp;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupExecuteAfter;
        private WarmUpFlowUI _warmUpFlowUI;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor calvetixNumericEditor1;
        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.ErrorProvider _errorProvider;
    }
}
