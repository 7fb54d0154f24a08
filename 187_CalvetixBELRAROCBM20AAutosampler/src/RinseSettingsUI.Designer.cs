namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    partial class RinseSettingsUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraPanel _ultraPanelGeneral;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RinseSettingsUI));
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton2 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraPanel _ultraPanelLine;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ultraTextRinsePumpMethod = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextRinseMode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraComboRinseLiquid = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboRinseType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraLabelRinsePortLiquid = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelExternal = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonReferFlowChannel = new Infragistics.Win.Misc.UltraButton();
            this._ultraLabelRinsePumpMethod = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinseMode = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRinseType = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            _ultraPanelGeneral = new Infragistics.Win.Misc.UltraPanel();
            _ultraPanelLine = new Infragistics.Win.Misc.UltraPanel();
            _ultraPanelGeneral.ClientArea.SuspendLayout();
            _ultraPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRinsePumpMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRinseMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseLiquid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseType)).BeginInit();
            _ultraPanelLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelGeneral
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            _ultraPanelGeneral.Appearance = appearance1;
            resources.ApplyResources(_ultraPanelGeneral, "_ultraPanelGeneral");
            _ultraPanelGeneral.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _ultraPanelGeneral.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraTextRinsePumpMethod);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraTextRinseMode);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraComboRinseLiquid);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraComboRinseType);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelRinsePortLiquid);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelExternal);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraButtonReferFlowChannel);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelRinsePumpMethod);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelRinseMode);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelRinseType);
            _ultraPanelGeneral.ClientArea.Controls.Add(_ultraPanelLine);
            _ultraPanelGeneral.ClientArea.Controls.Add(this._ultraLabelTitle);
            _ultraPanelGeneral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            _ultraPanelGeneral.Name = "_ultraPanelGeneral";
            // 
            // _ultraTextRinsePumpMethod
            // 
            this._ultraTextRinsePumpMethod.ButtonsRight.Add(dropDownEditorButton1);
            resources.ApplyResources(this._ultraTextRinsePumpMethod, "_ultraTextRinsePumpMethod");
            this._ultraTextRinsePumpMethod.Name = "_ultraTextRinsePumpMethod";
            this._ultraTextRinsePumpMethod.ReadOnly = true;
            this._ultraTextRinsePumpMethod.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextRinsePumpMethod_EditorButtonClick);
            // 
            // _ultraTextRinseMode
            // 
            this._ultraTextRinseMode.ButtonsRight.Add(dropDownEditorButton2);
            resources.ApplyResources(this._ultraTextRinseMode, "_ultraTextRinseMode");
            this._ultraTextRinseMode.Name = "_ultraTextRinseMode";
            this._ultraTextRinseMode.ReadOnly = true;
            this._ultraTextRinseMode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextRinseMode_EditorButtonClick);
            // 
            // _ultraComboRinseLiquid
            // 
            this._ultraComboRinseLiquid.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRinseLiquid, "_ultraComboRinseLiquid");
            this._ultraComboRinseLiquid.Name = "_ultraComboRinseLiquid";
            this._ultraComboRinseLiquid.ValueChanged += new System.EventHandler(this._ultraComboRinseLiquid_TextChanged);
            // 
            // _ultraComboRinseType
            // 
            this._ultraComboRinseType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRinseType, "_ultraComboRinseType");
            this._ultraComboRinseType.Name = "_ultraComboRinseType";
            this._ultraComboRinseType.ValueChanged += new System.EventHandler(this._ultraComboRinseType_TextChanged);
            // 
            // _ultraLabelRinsePortLiquid
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelRinsePortLiquid.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelRinsePortLiquid, "_ultraLabelRinsePortLiquid");
            this._ultraLabelRinsePortLiquid.Name = "_ultraLabelRinsePortLiquid";
            // 
            // _ultraLabelExternal
            // 
            appearance3.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelExternal.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelExternal, "_ultraLabelExternal");
            this._ultraLabelExternal.Name = "_ultraLabelExternal";
            // 
            // _ultraButtonReferFlowChannel
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraButtonReferFlowChannel.Appearance = appearance4;
            resources.ApplyResources(this._ultraButtonReferFlowChannel, "_ultraButtonReferFlowChannel");
            this._ultraButtonReferFlowChannel.Name = "_ultraButtonReferFlowChannel";
            this._ultraButtonReferFlowChannel.Click += new System.EventHandler(this._ultraButtonReferFlowChannel_Click);
            // 
            // _ultraLabelRinsePumpMethod
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelRinsePumpMethod.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelRinsePumpMethod, "_ultraLabelRinsePumpMethod");
            this._ultraLabelRinsePumpMethod.Name = "_ultraLabelRinsePumpMethod";
            // 
            // _ultraLabelRinseMode
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelRinseMode.Appearance = appearance6;
            resources.ApplyResources(this._ultraLabelRinseMode, "_ultraLabelRinseMode");
            this._ultraLabelRinseMode.Name = "_ultraLabelRinseMode";
            // 
            // _ultraLabelRinseType
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelRinseType.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelRinseType, "_ultraLabelRinseType");
            this._ultraLabelRinseType.Name = "_ultraLabelRinseType";
            // 
            // _ultraPanelLine
            // 
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            _ultraPanelLine.Appearance = appearance8;
            _ultraPanelLine.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            _ultraPanelLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(_ultraPanelLine, "_ultraPanelLine");
            _ultraPanelLine.Name = "_ultraPanelLine";
            // 
            // _ultraLabelTitle
            // 
            appearance9.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelTitle.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelTitle, "_ultraLabelTitle");
            this._ultraLabelTitle.Name = "_ultraLabelTitle";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraPopupControlContainer
            // 
            this._ultraPopupControlContainer.Opened += new System.EventHandler(this._ultraPopupControlContainer_Opened);
            this._ultraPopupControlContainer.Closed += new System.EventHandler(this._ultraPopupControlContainer_Closed);
            // 
            // RinseSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_ultraPanelGeneral);
            this.Name = "RinseSettingsUI";
            this.EnabledChanged += new System.EventHandler(this.FormEnabledChanged);
            _ultraPanelGeneral.ClientArea.ResumeLayout(false);
            _ultraPanelGeneral.ClientArea.PerformLayout();
            _ultraPanelGeneral.ResumeLayout(false);
            _ultraPanelGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRinsePumpMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextRinseMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseLiquid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRinseType)).EndInit();
            _ultraPanelLine.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseMode;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseType;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTitle;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelExternal;
        private Infragistics.Win.Misc.UltraButton _ultraButtonReferFlowChannel;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePortLiquid;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsePumpMethod;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraPopupControlContainer _ultraPopupControlContainer;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRinseType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboRinseLiquid;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRinseMode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextRinsePumpMethod;
    }
}
