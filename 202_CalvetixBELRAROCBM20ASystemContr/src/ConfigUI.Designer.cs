namespace Calvetix.BELRARO.CBM20A.SystemController
{
    partial class ConfigUI
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelModel;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelRomVersion;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelSerialNumber;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelUnitID;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraPanel _ultraPanelSetting;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRelays2;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRelays1;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRelays;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPMax;
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelFireStartRelaysOn;
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this._ultraComboSystemPMax = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboFireStartRelaysOn = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelGroupRelays = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboRelaysEvent4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboRelaysEvent3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboRelaysEvent2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboRelaysEvent1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelRelays4 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRelays3 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericPMax = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this._ultraCheckTurnOffRelaysOnError = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckSystemProtection = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraTextModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextRomVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextSerialNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextUnitID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelModel = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRomVersion = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelSerialNumber = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelUnitID = new Infragistics.Win.Misc.UltraLabel();
            _ultraPanelSetting = new Infragistics.Win.Misc.UltraPanel();
            _ultraLabelRelays2 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRelays1 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelRelays = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPMax = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelFireStartRelaysOn = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelCommon.ClientArea.SuspendLayout();
            this._ultraPanelCommon.SuspendLayout();
            this._ultraPanelGeneral.ClientArea.SuspendLayout();
            this._ultraPanelGeneral.SuspendLayout();
            _ultraPanelSetting.ClientArea.SuspendLayout();
            _ultraPanelSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSystemPMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboFireStartRelaysOn)).BeginInit();
            this._ultraPanelGroupRelays.ClientArea.SuspendLayout();
            this._ultraPanelGroupRelays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRelaysEvent4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRelaysEvent3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRelaysEvent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRelaysEvent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckTurnOffRelaysOnError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSystemProtection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelCommon.ClientArea
            // 
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextModel);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelUnitID);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelSerialNumber);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextRomVersion);
            this._ultraPanelCommon.ClientArea.Controls.Add(this._ultraTextSerialNumber);
            this._ultraPanelCommon.ClientArea.Controls.Add(_ultraLabelRomVersion);
            resources.ApplyResources(this._ultraPanelCommon, "_ultraPanelCommon");
            // 
            // _ultraPanelGeneral.ClientArea
            // 
            this._ultraPanelGeneral.ClientArea.Controls.Add(_ultraPanelSetting);
            resources.ApplyResources(this._ultraPanelGeneral, "_ultraPanelGeneral");
            // 
            // _ultraLabelModel
            // 
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelModel.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelModel, "_ultraLabelModel");
            _ultraLabelModel.Name = "_ultraLabelModel";
            // 
            // _ultraLabelRomVersion
            // 
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelRomVersion.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelRomVersion, "_ultraLabelRomVersion");
            _ultraLabelRomVersion.Name = "_ultraLabelRomVersion";
            // 
            // _ultraLabelSerialNumber
            // 
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelSerialNumber.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelSerialNumber, "_ultraLabelSerialNumber");
            _ultraLabelSerialNumber.Name = "_ultraLabelSerialNumber";
            // 
            // _ultraLabelUnitID
            // 
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelUnitID.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelUnitID, "_ultraLabelUnitID");
            _ultraLabelUnitID.Name = "_ultraLabelUnitID";
            // 
            // _ultraPanelSetting
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            _ultraPanelSetting.Appearance = appearance5;
            _ultraPanelSetting.BorderStyle = (Infragistics.Win.UIElementBorderStyle)16;
            // 
            // _ultraPanelSetting.ClientArea
            // 
            _ultraPanelSetting.ClientArea.Controls.Add(this._ultraComboSystemPMax);
            _ultraPanelSetting.ClientArea.Controls.Add(this._ultraComboFireStartRelaysOn);
            _ultraPanelSetting.ClientArea.Controls.Add(this._ultraLabelUnit);
            _ultraPanelSetting.ClientArea.Controls.Add(this._ultraPanelGroupRelays);
            _ultraPanelSetting.ClientArea.Controls.Add(this._ultraNumericPMax);
            _ultraPanelSetting.ClientArea.Controls.Add(_ultraLabelPMax);
            _ultraPanelSetting.ClientArea.Controls.Add(this._ultraCheckTurnOffRelaysOnError);
            _ultraPanelSetting.ClientArea.Controls.Add(this._ultraCheckSystemProtection);
            _ultraPanelSetting.ClientArea.Controls.Add(_ultraLabelFireStartRelaysOn);
            _ultraPanelSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(_ultraPanelSetting, "_ultraPanelSetting");
            _ultraPanelSetting.Name = "_ultraPanelSetting";
            // 
            // _ultraComboSystemPMax
            // 
            this._ultraComboSystemPMax.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboSystemPMax, "_ultraComboSystemPMax");
            this._ultraComboSystemPMax.Name = "_ultraComboSystemPMax";
            this._ultraComboSystemPMax.TextChanged += new System.EventHandler(this._ultraComboSystemPMax_TextChanged);
            // 
            // _ultraComboFireStartRelaysOn
            // 
            this._ultraComboFireStartRelaysOn.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboFireStartRelaysOn, "_ultraComboFireStartRelaysOn");
            this._ultraComboFireStartRelaysOn.Name = "_ultraComboFireStartRelaysOn";
            this._ultraComboFireStartRelaysOn.ValueChanged += new System.EventHandler(this._ultraComboFireStartRelaysOn_ValueChanged);
            // 
            // _ultraLabelUnit
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelUnit.Appearance = appearance6;
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _ultraPanelGroupRelays
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelGroupRelays.Appearance = appearance7;
            this._ultraPanelGroupRelays.BorderStyle = (Infragistics.Win.UIElementBorderStyle)16;
            // 
            // _ultraPanelGroupRelays.ClientArea
            // 
            this._ultraPanelGroupRelays.ClientArea.Controls.Add(this._ultraComboRelaysEvent4);
            this._ultraPanelGroupRelays.ClientArea.Controls.Add(this._ultraComboRelaysEvent3);
            this._ultraPanelGroupRelays.ClientArea.Controls.Add(this._ultraComboRelaysEvent2);
            this._ultraPanelGroupRelays.ClientArea.Controls.Add(this._ultraComboRelaysEvent1);
            this._ultraPanelGroupRelays.ClientArea.Controls.Add(this._ultraLabelRelays4);
            this._ultraPanelGroupRelays.ClientArea.Controls.Add(this._ultraLabelRelays3);
            this._ultraPanelGroupRelays.ClientArea.Controls.Add(_ultraLabelRelays2);
            this._ultraPanelGroupRelays.ClientArea.Controls.Add(_ultraLabelRelays1);
            this._ultraPanelGroupRelays.ClientArea.Controls.Add(_ultraLabelRelays);
            this._ultraPanelGroupRelays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelGroupRelays, "_ultraPanelGroupRelays");
            this._ultraPanelGroupRelays.Name = "_ultraPanelGroupRelays";
            // 
            // _ultraComboRelaysEvent4
            // 
            this._ultraComboRelaysEvent4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRelaysEvent4, "_ultraComboRelaysEvent4");
            this._ultraComboRelaysEvent4.Name = "_ultraComboRelaysEvent4";
            this._ultraComboRelaysEvent4.ValueChanged += new System.EventHandler(this._ultraComboRelaysEvent_ValueChanged);
            // 
            // _ultraComboRelaysEvent3
            // 
            this._ultraComboRelaysEvent3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRelaysEvent3, "_ultraComboRelaysEvent3");
            this._ultraComboRelaysEvent3.Name = "_ultraComboRelaysEvent3";
            this._ultraComboRelaysEvent3.ValueChanged += new System.EventHandler(this._ultraComboRelaysEvent_ValueChanged);
            // 
            // _ultraComboRelaysEvent2
            // 
            this._ultraComboRelaysEvent2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRelaysEvent2, "_ultraComboRelaysEvent2");
            this._ultraComboRelaysEvent2.Name = "_ultraComboRelaysEvent2";
            this._ultraComboRelaysEvent2.ValueChanged += new System.EventHandler(this._ultraComboRelaysEvent_ValueChanged);
            // 
            // _ultraComboRelaysEvent1
            // 
            this._ultraComboRelaysEvent1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRelaysEvent1, "_ultraComboRelaysEvent1");
            this._ultraComboRelaysEvent1.Name = "_ultraComboRelaysEvent1";
            this._ultraComboRelaysEvent1.ValueChanged += new System.EventHandler(this._ultraComboRelaysEvent_ValueChanged);
            // 
            // _ultraLabelRelays4
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelRelays4.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelRelays4, "_ultraLabelRelays4");
            this._ultraLabelRelays4.Name = "_ultraLabelRelays4";
            // 
            // _ultraLabelRelays3
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelRelays3.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelRelays3, "_ultraLabelRelays3");
            this._ultraLabelRelays3.Name = "_ultraLabelRelays3";
            // 
            // _ultraLabelRelays2
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            _ultraLabelRelays2.Appearance = appearance10;
            resources.ApplyResources(_ultraLabelRelays2, "_ultraLabelRelays2");
            _ultraLabelRelays2.Name = "_ultraLabelRelays2";
            // 
            // _ultraLabelRelays1
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            _ultraLabelRelays1.Appearance = appearance11;
            resources.ApplyResources(_ultraLabelRelays1, "_ultraLabelRelays1");
            _ultraLabelRelays1.Name = "_ultraLabelRelays1";
            // 
            // _ultraLabelRelays
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            _ultraLabelRelays.Appearance = appearance12;
            resources.ApplyResources(_ultraLabelRelays, "_ultraLabelRelays");
            _ultraLabelRelays.Name = "_ultraLabelRelays";
            // 
            // _ultraNumericPMax
            // 
            this._ultraNumericPMax.FormatString = "";
            resources.ApplyResources(this._ultraNumericPMax, "_ultraNumericPMax");
            this._ultraNumericPMax.Name = "_ultraNumericPMax";
            this._ultraNumericPMax.PromptChar = ' ';
            this._ultraNumericPMax.SpinIncrement = 0;
            this._ultraNumericPMax.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this._ultraNumericPMax.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            this._ultraNumericPMax.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraLabelPMax
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance13, "appearance13");
            _ultraLabelPMax.Appearance = appearance13;
            resources.ApplyResources(_ultraLabelPMax, "_ultraLabelPMax");
            _ultraLabelPMax.Name = "_ultraLabelPMax";
            // 
            // _ultraCheckTurnOffRelaysOnError
            // 
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckTurnOffRelaysOnError.Appearance = appearance14;
            resources.ApplyResources(this._ultraCheckTurnOffRelaysOnError, "_ultraCheckTurnOffRelaysOnError");
            this._ultraCheckTurnOffRelaysOnError.Name = "_ultraCheckTurnOffRelaysOnError";
            this._ultraCheckTurnOffRelaysOnError.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheck_ValidateCheckState);
            this._ultraCheckTurnOffRelaysOnError.CheckedChanged += new System.EventHandler(this._ultraCheckSystemProtection_CheckedChanged);
            // 
            // _ultraCheckSystemProtection
            // 
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckSystemProtection.Appearance = appearance15;
            resources.ApplyResources(this._ultraCheckSystemProtection, "_ultraCheckSystemProtection");
            this._ultraCheckSystemProtection.Name = "_ultraCheckSystemProtection";
            this._ultraCheckSystemProtection.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheck_ValidateCheckState);
            this._ultraCheckSystemProtection.CheckedChanged += new System.EventHandler(this._ultraCheckSystemProtection_CheckedChanged);
            // 
            // _ultraLabelFireStartRelaysOn
            // 
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance16, "appearance16");
            _ultraLabelFireStartRelaysOn.Appearance = appearance16;
            resources.ApplyResources(_ultraLabelFireStartRelaysOn, "_ultraLabelFireStartRelaysOn");
            _ultraLabelFireStartRelaysOn.Name = "_ultraLabelFireStartRelaysOn";
            // 
            // _ultraTextModel
            // 
            resources.ApplyResources(this._ultraTextModel, "_ultraTextModel");
            this._ultraTextModel.Name = "_ultraTextModel";
            this._ultraTextModel.ReadOnly = true;
            // 
            // _ultraTextRomVersion
            // 
            resources.ApplyResources(this._ultraTextRomVersion, "_ultraTextRomVersion");
            this._ultraTextRomVersion.Name = "_ultraTextRomVersion";
            this._ultraTextRomVersion.ReadOnly = true;
            // 
            // _ultraTextSerialNumber
            // 
            resources.ApplyResources(this._ultraTextSerialNumber, "_ultraTextSerialNumber");
            this._ultraTextSerialNumber.MaxLength = 15;
            this._ultraTextSerialNumber.Name = "_ultraTextSerialNumber";
            this._ultraTextSerialNumber.ReadOnly = true;
            this._ultraTextSerialNumber.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _ultraTextUnitID
            // 
            resources.ApplyResources(this._ultraTextUnitID, "_ultraTextUnitID");
            this._ultraTextUnitID.MaxLength = 15;
            this._ultraTextUnitID.Name = "_ultraTextUnitID";
            this._ultraTextUnitID.ValueChanged += new System.EventHandler(this.Text_ValueChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // ConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(550, 254);
            this.Name = "ConfigUI";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConfigUI_HelpRequested);
            this._ultraPanelCommon.ClientArea.ResumeLayout(false);
            this._ultraPanelCommon.ClientArea.PerformLayout();
            this._ultraPanelCommon.ResumeLayout(false);
            this._ultraPanelGeneral.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneral.ResumeLayout(false);
            _ultraPanelSetting.ClientArea.ResumeLayout(false);
            _ultraPanelSetting.ClientArea.PerformLayout();
            _ultraPanelSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboSystemPMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboFireStartRelaysOn)).EndInit();
            this._ultraPanelGroupRelays.ClientArea.ResumeLayout(false);
            this._ultraPanelGroupRelays.ClientArea.PerformLayout();
            this._ultraPanelGroupRelays.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRelaysEvent4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRelaysEvent3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRelaysEvent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRelaysEvent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericPMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckTurnOffRelaysOnError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckSystemProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRomVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextSerialNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextUnitID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextModel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRomVersion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextSerialNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextUnitID;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckTurnOffRelaysOnError;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckSystemProtection;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor _ultraNumericPMax;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboFireStartRelaysOn;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboSystemPMax;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRelaysEvent4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRelaysEvent3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRelaysEvent2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRelaysEvent1;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRelays4;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRelays3;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGroupRelays;
    }
}
