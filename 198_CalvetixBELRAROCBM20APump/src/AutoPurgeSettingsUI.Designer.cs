namespace Calvetix.BELRARO.CBM20A.Pump
{
    partial class AutoPurgeSettingsUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private PumpOrderUI _pumpOrderUI_4th;
        private PumpOrderUI _pumpOrderUI_3rd;
        private PumpOrderUI _pumpOrderUI_2nd;
        private PumpOrderUI _pumpOrderUI_1st;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckInitConc;
        private Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericReplaceTime;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelInitConcReplacement;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;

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
            Infragistics.Win.Misc.UltraLabel _ultraLabelOrder;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoPurgeSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelMobilePhaseName;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPurgeTime;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraPanelInitConcReplacement = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckInitConc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraNumericReplaceTime = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._pumpOrderUI_4th = new global::Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI();
            this._pumpOrderUI_3rd = new global::Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI();
            this._pumpOrderUI_2nd = new global::Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI();
            this._pumpOrderUI_1st = new global::Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI();
            _ultraLabelOrder = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMobilePhaseName = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPurgeTime = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._ultraPanelInitConcReplacement.ClientArea.SuspendLayout();
            this._ultraPanelInitConcReplacement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckInitConc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReplaceTime)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelOrder
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelOrder.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelOrder, "_ultraLabelOrder");
            _ultraLabelOrder.Name = "_ultraLabelOrder";
            // 
            // _ultraLabelMobilePhaseName
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelMobilePhaseName.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelMobilePhaseName, "_ultraLabelMobilePhaseName");
            _ultraLabelMobilePhaseName.Name = "_ultraLabelMobilePhaseName";
            // 
            // _ultraLabelPurgeTime
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            _ultraLabelPurgeTime.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelPurgeTime, "_ultraLabelPurgeTime");
            _ultraLabelPurgeTime.Name = "_ultraLabelPurgeTime";
            // 
            // _ultraPanelInitConcReplacement
            // 
            resources.ApplyResources(this._ultraPanelInitConcReplacement, "_ultraPanelInitConcReplacement");
            // 
            // _ultraPanelInitConcReplacement.ClientArea
            // 
            this._ultraPanelInitConcReplacement.ClientArea.Controls.Add(this._ultraLabelUnit);
            this._ultraPanelInitConcReplacement.ClientArea.Controls.Add(this._ultraCheckInitConc);
            this._ultraPanelInitConcReplacement.ClientArea.Controls.Add(this._ultraNumericReplaceTime);
            this._ultraPanelInitConcReplacement.Name = "_ultraPanelInitConcReplacement";
            // 
            // _ultraLabelUnit
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelUnit.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _ultraCheckInitConc
            // 
            this._ultraCheckInitConc.Checked = true;
            this._ultraCheckInitConc.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckInitConc, "_ultraCheckInitConc");
            this._ultraCheckInitConc.Name = "_ultraCheckInitConc";
            this._ultraCheckInitConc.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckInitConc_ValidateCheckState);
            this._ultraCheckInitConc.CheckedChanged += new System.EventHandler(this._ultraCheckInitConc_CheckedChanged);
            // 
            // _ultraNumericReplaceTime
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericReplaceTime.Appearance = appearance5;
            this._ultraNumericReplaceTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericReplaceTime, "_ultraNumericReplaceTime");
            this._ultraNumericReplaceTime.MaskInput = "nn";
            this._ultraNumericReplaceTime.MaxLength = 15;
            this._ultraNumericReplaceTime.MaxValue = null;
            this._ultraNumericReplaceTime.MinValue = null;
            this._ultraNumericReplaceTime.Name = "_ultraNumericReplaceTime";
            this._ultraNumericReplaceTime.PromptChar = ' ';
            this._ultraNumericReplaceTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericReplaceTime.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
            this._ultraNumericReplaceTime.Leave += new System.EventHandler(this._ultraNumeric_Leave);
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelInitConcReplacement, 0, 4);
            this._tableLayoutPanel.Controls.Add(this._pumpOrderUI_4th, 0, 3);
            this._tableLayoutPanel.Controls.Add(this._pumpOrderUI_3rd, 0, 2);
            this._tableLayoutPanel.Controls.Add(this._pumpOrderUI_2nd, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._pumpOrderUI_1st, 0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _pumpOrderUI_4th
            // 
            this._pumpOrderUI_4th.FormErrorBaseIndex = 0;
            this._pumpOrderUI_4th.IsDirty = false;
            resources.ApplyResources(this._pumpOrderUI_4th, "_pumpOrderUI_4th");
            this._pumpOrderUI_4th.MobilePhase = global::Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI.EnumMobilePhase.None;
            this._pumpOrderUI_4th.MobilePhaseName = new string[] {
        "None",
        "Mobile phase A",
        "Mobile phase B",
        "Mobile phase C",
        "Mobile phase D"};
            this._pumpOrderUI_4th.Name = "_pumpOrderUI_4th";
            this._pumpOrderUI_4th.OperationMode = global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.ISO;
            this._pumpOrderUI_4th.PumpOrder = global::Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI.EnumOrder.Fourth;
            this._pumpOrderUI_4th.PurgeTime = 5;
            this._pumpOrderUI_4th.UpdateMobilePhase += new Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI.ChangedMobilePhaseSettingsEventHandler(this._pumpOrderUI_UpdateMobilePhase);
            this._pumpOrderUI_4th.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this._pumpOrderUI_DirtyEvent);
            this._pumpOrderUI_4th.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this._pumpOrderUI_AddErrorEvent);
            // 
            // _pumpOrderUI_3rd
            // 
            this._pumpOrderUI_3rd.FormErrorBaseIndex = 0;
            this._pumpOrderUI_3rd.IsDirty = false;
            resources.ApplyResources(this._pumpOrderUI_3rd, "_pumpOrderUI_3rd");
            this._pumpOrderUI_3rd.MobilePhase = global::Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI.EnumMobilePhase.None;
            this._pumpOrderUI_3rd.MobilePhaseName = new string[] {
        "None",
        "Mobile phase A",
        "Mobile phase B",
        "Mobile phase C",
        "Mobile phase D"};
            this._pumpOrderUI_3rd.Name = "_pumpOrderUI_3rd";
            this._pumpOrderUI_3rd.OperationMode = global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.ISO;
            this._pumpOrderUI_3rd.PumpOrder = global::Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI.EnumOrder.Third;
            this._pumpOrderUI_3rd.PurgeTime = 5;
            this._pumpOrderUI_3rd.UpdateMobilePhase += new Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI.ChangedMobilePhaseSettingsEventHandler(this._pumpOrderUI_UpdateMobilePhase);
            this._pumpOrderUI_3rd.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this._pumpOrderUI_DirtyEvent);
            this._pumpOrderUI_3rd.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this._pumpOrderUI_AddErrorEvent);
            // 
            // _pumpOrderUI_2nd
            // 
            this._pumpOrderUI_2nd.FormErrorBaseIndex = 0;
            this._pumpOrderUI_2nd.IsDirty = false;
            resources.ApplyResources(this._pumpOrderUI_2nd, "_pumpOrderUI_2nd");
            this._pumpOrderUI_2nd.MobilePhase = global::Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI.EnumMobilePhase.None;
            this._pumpOrderUI_2nd.MobilePhaseName = new string[] {
        "None",
        "Mobile phase A",
        "Mobile phase B",
        "Mobile phase C",
        "Mobile phase D"};
            this._pumpOrderUI_2nd.Name = "_pumpOrderUI_2nd";
            this._pumpOrderUI_2nd.OperationMode = global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.ISO;
            this._pumpOrderUI_2nd.PumpOrder = global::Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI.EnumOrder.Second;
            this._pumpOrderUI_2nd.PurgeTime = 5;
            this._pumpOrderUI_2nd.UpdateMobilePhase += new Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI.ChangedMobilePhaseSettingsEventHandler(this._pumpOrderUI_UpdateMobilePhase);
            this._pumpOrderUI_2nd.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this._pumpOrderUI_DirtyEvent);
            this._pumpOrderUI_2nd.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this._pumpOrderUI_AddErrorEvent);
            // 
            // _pumpOrderUI_1st
            // 
            this._pumpOrderUI_1st.FormErrorBaseIndex = 0;
            this._pumpOrderUI_1st.IsDirty = false;
            resources.ApplyResources(this._pumpOrderUI_1st, "_pumpOrderUI_1st");
            this._pumpOrderUI_1st.MobilePhase = global::Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI.EnumMobilePhase.None;
            this._pumpOrderUI_1st.MobilePhaseName = new string[] {
        "None",
        "Mobile phase A",
        "Mobile phase B",
        "Mobile phase C",
        "Mobile phase D"};
            this._pumpOrderUI_1st.Name = "_pumpOrderUI_1st";
            this._pumpOrderUI_1st.OperationMode = global::Calvetix.BELRARO.CBM20A.CommonData.PumpMode.ISO;
            this._pumpOrderUI_1st.PumpOrder = global::Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI.EnumOrder.First;
            this._pumpOrderUI_1st.PurgeTime = 5;
            this._pumpOrderUI_1st.UpdateMobilePhase += new Calvetix.BELRARO.CBM20A.Pump.PumpOrderUI.ChangedMobilePhaseSettingsEventHandler(this._pumpOrderUI_UpdateMobilePhase);
            this._pumpOrderUI_1st.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this._pumpOrderUI_DirtyEvent);
            this._pumpOrderUI_1st.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this._pumpOrderUI_AddErrorEvent);
            // 
            // AutoPurgeSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayoutPanel);
            this.Controls.Add(_ultraLabelPurgeTime);
            this.Controls.Add(_ultraLabelMobilePhaseName);
            this.Controls.Add(_ultraLabelOrder);
            this.Name = "AutoPurgeSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._ultraPanelInitConcReplacement.ClientArea.ResumeLayout(false);
            this._ultraPanelInitConcReplacement.ClientArea.PerformLayout();
            this._ultraPanelInitConcReplacement.ResumeLayout(false);
            this._ultraPanelInitConcReplacement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckInitConc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericReplaceTime)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
