namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    partial class PretreatUI
    {
        #region Component Designer generated code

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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PretreatUI));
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
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();

            this._ultraLabelMode = new Infragistics.Win.Misc.UltraLabel();
            this._ultraComboPretreat = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraPanelPretreat = new Infragistics.Win.Misc.UltraPanel();
            this._reagentUI = new Calvetix.BELRARO.CBM20A.Autosampler.PretreatReagentUI();
            this._dilutionUI = new Calvetix.BELRARO.CBM20A.Autosampler.PretreatDilutionUI();
            this._programUI = new Calvetix.BELRARO.CBM20A.Autosampler.PretreatProgramUI();
            this._standardUI = new Calvetix.LCDriver.LCBaseUI.PretreatUI.PretreatStandardUI();
            this._ultraLabelStackDName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStackCName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStackBName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStackAName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRackName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStackC = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStackD = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStackB = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStackA = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRack = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelNotSpecified = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelTray = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelTray = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPretreat)).BeginInit();
            this._ultraPanelPretreat.ClientArea.SuspendLayout();
            this._ultraPanelPretreat.SuspendLayout();
            this._ultraPanelTray.ClientArea.SuspendLayout();
            this._ultraPanelTray.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelMode
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelMode.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelMode, "_ultraLabelMode");
            this._ultraLabelMode.Name = "_ultraLabelMode";
            // 
            // _ultraComboPretreat
            // 
            this._ultraComboPretreat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboPretreat, "_ultraComboPretreat");
            this._ultraComboPretreat.Name = "_ultraComboPretreat";
            this._ultraComboPretreat.ValueChanged += new System.EventHandler(this._ultraComboPretreat_ValueChanged);
            // 
            // _ultraPanelPretreat
            // 
            this._ultraPanelPretreat.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this._ultraPanelPretreat.ClientArea.Controls.Add(this._reagentUI);
            this._ultraPanelPretreat.ClientArea.Controls.Add(this._dilutionUI);
            this._ultraPanelPretreat.ClientArea.Controls.Add(this._programUI);
            this._ultraPanelPretreat.ClientArea.Controls.Add(this._standardUI);
            this._ultraPanelPretreat.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this._ultraPanelPretreat, "_ultraPanelPretreat");
            this._ultraPanelPretreat.Name = "_ultraPanelPretreat";
            // 
            // _reagentUI
            // 
            this._reagentUI.InjectionType = ConfigData.EnumInjectionType.Direct;
            this._reagentUI.IsDirty = false;
            resources.ApplyResources(this._reagentUI, "_reagentUI");
            this._reagentUI.Name = "_reagentUI";
            this._reagentUI.ProgramUI = null;
            this._reagentUI.UseRackChanger = false;
            this._reagentUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.ChildUI_DirtyEvent);
            this._reagentUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.ChildUI_AddErrorEvent);
            // 
            // _dilutionUI
            // 
            this._dilutionUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dilutionUI.ForeColor = System.Drawing.SystemColors.ControlText;
            this._dilutionUI.InjectionType = ConfigData.EnumInjectionType.Direct;
            this._dilutionUI.IsDirty = false;
            resources.ApplyResources(this._dilutionUI, "_dilutionUI");
            this._dilutionUI.Name = "_dilutionUI";
            this._dilutionUI.ProgramUI = null;
            this._dilutionUI.UseRackChanger = false;
            this._dilutionUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.ChildUI_DirtyEvent);
            this._dilutionUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.ChildUI_AddErrorEvent);
            // 
            // _programUI
            // 
            this._programUI.IsDirty = false;
            resources.ApplyResources(this._programUI, "_programUI");
            this._programUI.Name = "_programUI";
            this._programUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.ChildUI_DirtyEvent);
            this._programUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.ChildUI_AddErrorEvent);
            // 
            // _standardUI
            // 
            this._standardUI.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._standardUI, "_standardUI");
            this._standardUI.Name = "_standardUI";
            // 
            // _ultraLabelStackDName
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelStackDName.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelStackDName, "_ultraLabelStackDName");
            this._ultraLabelStackDName.Name = "_ultraLabelStackDName";
            // 
            // _ultraLabelStackCName
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelStackCName.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelStackCName, "_ultraLabelStackCName");
            this._ultraLabelStackCName.Name = "_ultraLabelStackCName";
            // 
            // _ultraLabelStackBName
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelStackBName.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelStackBName, "_ultraLabelStackBName");
            this._ultraLabelStackBName.Name = "_ultraLabelStackBName";
            // 
            // _ultraLabelStackAName
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelStackAName.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelStackAName, "_ultraLabelStackAName");
            this._ultraLabelStackAName.Name = "_ultraLabelStackAName";
            // 
            // _ultraLabelRackName
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelRackName.Appearance = appearance6;
            resources.ApplyResources(this._ultraLabelRackName, "_ultraLabelRackName");
            this._ultraLabelRackName.Name = "_ultraLabelRackName";
            // 
            // _ultraLabelStackC
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelStackC.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelStackC, "_ultraLabelStackC");
            this._ultraLabelStackC.Name = "_ultraLabelStackC";
            // 
            // _ultraLabelStackD
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelStackD.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelStackD, "_ultraLabelStackD");
            this._ultraLabelStackD.Name = "_ultraLabelStackD";
            // 
            // _ultraLabelStackB
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelStackB.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelStackB, "_ultraLabelStackB");
            this._ultraLabelStackB.Name = "_ultraLabelStackB";
            // 
            // _ultraLabelStackA
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraLabelStackA.Appearance = appearance10;
            resources.ApplyResources(this._ultraLabelStackA, "_ultraLabelStackA");
            this._ultraLabelStackA.Name = "_ultraLabelStackA";
            // 
            // _ultraLabelRack
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraLabelRack.Appearance = appearance11;
            resources.ApplyResources(this._ultraLabelRack, "_ultraLabelRack");
            this._ultraLabelRack.Name = "_ultraLabelRack";
            // 
            // _ultraLabelNotSpecified
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraLabelNotSpecified.Appearance = appearance12;
            resources.ApplyResources(this._ultraLabelNotSpecified, "_ultraLabelNotSpecified");
            this._ultraLabelNotSpecified.Name = "_ultraLabelNotSpecified";
            // 
            // _ultraPanelTray
            // 
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelTray.Appearance = appearance13;
            resources.ApplyResources(this._ultraPanelTray, "_ultraPanelTray");
            this._ultraPanelTray.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelTray.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _ultraPanelTray.ClientArea
            // 
            this._ultraPanelTray.ClientArea.Controls.Add(this._ultraLabelRack);
            this._ultraPanelTray.ClientArea.Controls.Add(this._ultraLabelTray);
            this._ultraPanelTray.ClientArea.Controls.Add(this._ultraLabelRackName);
            this._ultraPanelTray.ClientArea.Controls.Add(this._ultraLabelStackDName);
            this._ultraPanelTray.ClientArea.Controls.Add(this._ultraLabelNotSpecified);
            this._ultraPanelTray.ClientArea.Controls.Add(this._ultraLabelStackD);
            this._ultraPanelTray.ClientArea.Controls.Add(this._ultraLabelStackCName);
            this._ultraPanelTray.ClientArea.Controls.Add(this._ultraLabelStackC);
            this._ultraPanelTray.ClientArea.Controls.Add(this._ultraLabelStackA);
            this._ultraPanelTray.ClientArea.Controls.Add(this._ultraLabelStackBName);
            this._ultraPanelTray.ClientArea.Controls.Add(this._ultraLabelStackAName);
            this._ultraPanelTray.ClientArea.Controls.Add(this._ultraLabelStackB);
            this._ultraPanelTray.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this._ultraPanelTray.Name = "_ultraPanelTray";
            // 
            // _ultraLabelTray
            // 
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance14, "appearance14");
            this._ultraLabelTray.Appearance = appearance14;
            resources.ApplyResources(this._ultraLabelTray, "_ultraLabelTray");
            this._ultraLabelTray.Name = "_ultraLabelTray";
            // 
            // PretreatUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraPanelTray);
            this.Controls.Add(this._ultraPanelPretreat);
            this.Controls.Add(this._ultraComboPretreat);
            this.Controls.Add(this._ultraLabelMode);
            this.DoubleBuffered = true;
            this.Name = "PretreatUI";
            this.EnabledChanged += new System.EventHandler(this.PretreatUI_EnabledChanged);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.PretreatUI_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboPretreat)).EndInit();
            this._ultraPanelPretreat.ClientArea.ResumeLayout(false);
            this._ultraPanelPretreat.ResumeLayout(false);
            this._ultraPanelTray.ClientArea.ResumeLayout(false);
            this._ultraPanelTray.ClientArea.PerformLayout();
            this._ultraPanelTray.ResumeLayout(false);
            this._ultraPanelTray.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelMode;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboPretreat;

        private Infragistics.Win.Misc.UltraPanel _ultraPanelPretreat;

        private PretreatProgramUI _programUI;

        private Calvetix.LCDriver.LCBaseUI.PretreatUI.PretreatStandardUI _standardUI;

        private PretreatDilutionUI _dilutionUI;

        private PretreatReagentUI _reagentUI;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackDName;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackCName;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackBName;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackAName;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelRackName;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackC;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackD;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackB;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelStackA;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelRack;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelNotSpecified;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTray;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelTray;
    }
}
