namespace Calvetix.LCDriver.CBM20A.Pump
{
    partial class MixingSettingsUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPumpName;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelValveUnitName;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMixingMode;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelA;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericMixingA;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericMixingB;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelB;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericMixingC;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelC;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericMixingD;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelD;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraPopupControlContainer _ultraPopupControlContainer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveMode;

        /// <summary> 
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージャリソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MixingSettingsUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton _ultraTextValveMode_ButtonsRight_ButtonsBase0 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            this._ultraLabelPumpName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelValveUnitName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMixingMode = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelA = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericMixingA = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericMixingB = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelB = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericMixingC = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelC = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericMixingD = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelD = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this._ultraTextValveMode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveMode)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelPumpName
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelPumpName.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelPumpName, "_ultraLabelPumpName");
            this._ultraLabelPumpName.Name = "_ultraLabelPumpName";
            // 
            // _ultraLabelValveUnitName
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelValveUnitName.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelValveUnitName, "_ultraLabelValveUnitName");
            this._ultraLabelValveUnitName.Name = "_ultraLabelValveUnitName";
            // 
            // _ultraLabelMixingMode
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelMixingMode.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelMixingMode, "_ultraLabelMixingMode");
            this._ultraLabelMixingMode.Name = "_ultraLabelMixingMode";
            // 
            // _ultraLabelA
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelA.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelA, "_ultraLabelA");
            this._ultraLabelA.Name = "_ultraLabelA";
            // 
            // _ultraNumericMixingA
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericMixingA.Appearance = appearance5;
            this._ultraNumericMixingA.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMixingA, "_ultraNumericMixingA");
            this._ultraNumericMixingA.MaskInput = "nnn.n";
            this._ultraNumericMixingA.MaxLength = 15;
            this._ultraNumericMixingA.MaxValue = null;
            this._ultraNumericMixingA.MinValue = null;
            this._ultraNumericMixingA.Name = "_ultraNumericMixingA";
            this._ultraNumericMixingA.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMixingA.PromptChar = ' ';
            this._ultraNumericMixingA.ReadOnly = true;
            this._ultraNumericMixingA.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            // 
            // _ultraNumericMixingB
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericMixingB.Appearance = appearance6;
            this._ultraNumericMixingB.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMixingB, "_ultraNumericMixingB");
            this._ultraNumericMixingB.MaskInput = "nnn.n";
            this._ultraNumericMixingB.MaxLength = 15;
            this._ultraNumericMixingB.MaxValue = null;
            this._ultraNumericMixingB.MinValue = null;
            this._ultraNumericMixingB.Name = "_ultraNumericMixingB";
            this._ultraNumericMixingB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMixingB.PromptChar = ' ';
            this._ultraNumericMixingB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this._ultraNumericMixingB.ValueChanged += new System.EventHandler(this.NumericMixing_ValueChanged);
            // 
            // _ultraLabelB
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelB.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelB, "_ultraLabelB");
            this._ultraLabelB.Name = "_ultraLabelB";
            // 
            // _ultraNumericMixingC
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraNumericMixingC.Appearance = appearance8;
            this._ultraNumericMixingC.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMixingC, "_ultraNumericMixingC");
            this._ultraNumericMixingC.MaskInput = "nnn.n";
            this._ultraNumericMixingC.MaxLength = 15;
            this._ultraNumericMixingC.MaxValue = null;
            this._ultraNumericMixingC.MinValue = null;
            this._ultraNumericMixingC.Name = "_ultraNumericMixingC";
            this._ultraNumericMixingC.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMixingC.PromptChar = ' ';
            this._ultraNumericMixingC.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this._ultraNumericMixingC.ValueChanged += new System.EventHandler(this.NumericMixing_ValueChanged);
            // 
            // _ultraLabelC
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelC.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelC, "_ultraLabelC");
            this._ultraLabelC.Name = "_ultraLabelC";
            // 
            // _ultraNumericMixingD
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraNumericMixingD.Appearance = appearance10;
            this._ultraNumericMixingD.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMixingD, "_ultraNumericMixingD");
            this._ultraNumericMixingD.MaskInput = "nnn.n";
            this._ultraNumericMixingD.MaxLength = 15;
            this._ultraNumericMixingD.MaxValue = null;
            this._ultraNumericMixingD.MinValue = null;
            this._ultraNumericMixingD.Name = "_ultraNumericMixingD";
            this._ultraNumericMixingD.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMixingD.PromptChar = ' ';
            this._ultraNumericMixingD.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this._ultraNumericMixingD.ValueChanged += new System.EventHandler(this.NumericMixing_ValueChanged);
            // 
            // _ultraLabelD
            // 
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraLabelD.Appearance = appearance11;
            resources.ApplyResources(this._ultraLabelD, "_ultraLabelD");
            this._ultraLabelD.Name = "_ultraLabelD";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraPopupControlContainer
            // 
            this._ultraPopupControlContainer.Opened += new System.EventHandler(this._ultraPopupControlContainer_Opened);
            this._ultraPopupControlContainer.Closed += new System.EventHandler(this.PopupControlContainer_Closed);
            // 
            // _ultraTextValveMode
            // 
            this._ultraTextValveMode.ButtonsRight.Add(_ultraTextValveMode_ButtonsRight_ButtonsBase0);
            resources.ApplyResources(this._ultraTextValveMode, "_ultraTextValveMode");
            this._ultraTextValveMode.Name = "_ultraTextValveMode";
            this._ultraTextValveMode.ReadOnly = true;
            this._ultraTextValveMode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValveMode_EditorButtonClick);
            // 
            // MixingSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraNumericMixingD);
            this.Controls.Add(this._ultraLabelD);
            this.Controls.Add(this._ultraNumericMixingC);
            this.Controls.Add(this._ultraLabelC);
            this.Controls.Add(this._ultraNumericMixingB);
            this.Controls.Add(this._ultraLabelB);
            this.Controls.Add(this._ultraNumericMixingA);
            this.Controls.Add(this._ultraLabelA);
            this.Controls.Add(this._ultraLabelMixingMode);
            this.Controls.Add(this._ultraLabelValveUnitName);
            this.Controls.Add(this._ultraLabelPumpName);
            this.Controls.Add(this._ultraTextValveMode);
            this.MinimumSize = new System.Drawing.Size(320, 100);
            this.Name = "MixingSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMixingD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveMode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
