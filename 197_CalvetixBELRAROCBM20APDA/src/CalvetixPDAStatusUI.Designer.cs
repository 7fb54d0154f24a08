namespace Calvetix.BELRARO.CBM20A.PDA {
    partial class CalvetixPDAStatusUI {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._ultraPanelSystemButtonUI = new Infragistics.Win.Misc.UltraPanel();
            this._buttonHelp = new Calvetix.BELRARO.CBM20A.UnifiedStatus.SystemOperationButton();
            this._buttonSystemCheck = new Calvetix.BELRARO.CBM20A.UnifiedStatus.SystemOperationButton();
            this._buttonShowErrorDitail = new Calvetix.BELRARO.CBM20A.UnifiedStatus.SystemOperationButton();
            this._ultraPanelStatusUI = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelUnifiedStatusFrameUI = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelStatusTileUI = new Infragistics.Win.Misc.UltraPanel();
            this._statusIndicatorUI = new Calvetix.BELRARO.CBM20A.CommonUI.StatusIndicatorUI();
            this._ultraPanelErrorDetail = new Infragistics.Win.Misc.UltraPanel();
            this._errorDetailUI = new Calvetix.BELRARO.CBM20A.PDA.ErrorDetailUI();
            this._moduleStatusTileActionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._tileFrameUI = new Calvetix.BELRARO.CBM20A.PDA.ModuleStatusTileUI();
            this._ultraPanelSystemButtonUI.ClientArea.SuspendLayout();
            this._ultraPanelSystemButtonUI.SuspendLayout();
            this._ultraPanelStatusUI.ClientArea.SuspendLayout();
            this._ultraPanelStatusUI.SuspendLayout();
            this._ultraPanelUnifiedStatusFrameUI.ClientArea.SuspendLayout();
            this._ultraPanelUnifiedStatusFrameUI.SuspendLayout();
            this._ultraPanelStatusTileUI.ClientArea.SuspendLayout();
            this._ultraPanelStatusTileUI.SuspendLayout();
            this._ultraPanelErrorDetail.ClientArea.SuspendLayout();
            this._ultraPanelErrorDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._moduleStatusTileActionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPanelSystemButtonUI
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._ultraPanelSystemButtonUI.Appearance = appearance1;
            // 
            // _ultraPanelSystemButtonUI.ClientArea
            // 
            this._ultraPanelSystemButtonUI.ClientArea.Controls.Add(this._buttonHelp);
            this._ultraPanelSystemButtonUI.ClientArea.Controls.Add(this._buttonSystemCheck);
            this._ultraPanelSystemButtonUI.ClientArea.Controls.Add(this._buttonShowErrorDitail);
            this._ultraPanelSystemButtonUI.Location = new System.Drawing.Point(332, 0);
            this._ultraPanelSystemButtonUI.MaximumSize = new System.Drawing.Size(54, 300);
            this._ultraPanelSystemButtonUI.MinimumSize = new System.Drawing.Size(40, 220);
            this._ultraPanelSystemButtonUI.Name = "_ultraPanelSystemButtonUI";
            this._ultraPanelSystemButtonUI.Size = new System.Drawing.Size(40, 220);
            this._ultraPanelSystemButtonUI.TabIndex = 1;
            // 
            // _buttonHelp
            // 
            this._buttonHelp.BackColor = System.Drawing.Color.Transparent;
            this._buttonHelp.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this._moduleStatusTileActionBindingSource, "EnabledAboutUI", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._buttonHelp.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
            this._buttonHelp.DisableImage = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.Sys_Help_D;
            this._buttonHelp.DisableImageLargeSize = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.L_Sys_Help_D;
            this._buttonHelp.IsStatusOn = false;
            this._buttonHelp.Location = new System.Drawing.Point(4, 185);
            this._buttonHelp.MaximumSize = new System.Drawing.Size(42, 42);
            this._buttonHelp.MinimumSize = new System.Drawing.Size(32, 32);
            this._buttonHelp.Name = "_buttonHelp";
            this._buttonHelp.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(36)))), ((int)(((byte)(38)))));
            this._buttonHelp.NormalImage = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.Sys_Help_N;
            this._buttonHelp.NormalImageLargeSize = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.L_Sys_Help_N;
            this._buttonHelp.Size = new System.Drawing.Size(32, 32);
            this._buttonHelp.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
            this._buttonHelp.StatusOnImage = null;
            this._buttonHelp.StatusOnImageLargeSize = null;
            this._buttonHelp.TabIndex = 9;
            this._buttonHelp.ToolTipText = "Help";
            this._buttonHelp.Click += new System.EventHandler(this.Help_Click);
            // 
            // _buttonSystemCheck
            // 
            this._buttonSystemCheck.BackColor = System.Drawing.Color.Transparent;
            this._buttonSystemCheck.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._moduleStatusTileActionBindingSource, "EnabledSystemCheck", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._buttonSystemCheck.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
            this._buttonSystemCheck.DisableImage = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.Sys_Check_D;
            this._buttonSystemCheck.DisableImageLargeSize = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.L_Sys_Check_D;
            this._buttonSystemCheck.IsStatusOn = false;
            this._buttonSystemCheck.Location = new System.Drawing.Point(4, 40);
            this._buttonSystemCheck.MaximumSize = new System.Drawing.Size(42, 42);
            this._buttonSystemCheck.MinimumSize = new System.Drawing.Size(32, 32);
            this._buttonSystemCheck.Name = "_buttonSystemCheck";
            this._buttonSystemCheck.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(36)))), ((int)(((byte)(38)))));
            this._buttonSystemCheck.NormalImage = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.Sys_Check_N;
            this._buttonSystemCheck.NormalImageLargeSize = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.L_Sys_Check_N;
            this._buttonSystemCheck.Size = new System.Drawing.Size(32, 32);
            this._buttonSystemCheck.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
            this._buttonSystemCheck.StatusOnImage = null;
            this._buttonSystemCheck.StatusOnImageLargeSize = null;
            this._buttonSystemCheck.TabIndex = 5;
            this._buttonSystemCheck.ToolTipText = "System check";
            this._buttonSystemCheck.Click += new System.EventHandler(this.SystemCheck_Click);
            // 
            // _buttonShowErrorDitail
            // 
            this._buttonShowErrorDitail.BackColor = System.Drawing.Color.Transparent;
            this._buttonShowErrorDitail.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._moduleStatusTileActionBindingSource, "EnableShowErrorDetail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "false"));
            this._buttonShowErrorDitail.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
            this._buttonShowErrorDitail.DisableImage = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.Sys_Error_D;
            this._buttonShowErrorDitail.DisableImageLargeSize = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.L_Sys_Error_D;
            this._buttonShowErrorDitail.IsStatusOn = false;
            this._buttonShowErrorDitail.Location = new System.Drawing.Point(4, 4);
            this._buttonShowErrorDitail.MaximumSize = new System.Drawing.Size(42, 42);
            this._buttonShowErrorDitail.MinimumSize = new System.Drawing.Size(32, 32);
            this._buttonShowErrorDitail.Name = "_buttonShowErrorDitail";
            this._buttonShowErrorDitail.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(36)))), ((int)(((byte)(38)))));
            this._buttonShowErrorDitail.NormalImage = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.Sys_Error_N;
            this._buttonShowErrorDitail.NormalImageLargeSize = global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.L_Sys_Error_N;
            this._buttonShowErrorDitail.Size = new System.Drawing.Size(32, 32);
            this._buttonShowErrorDitail.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
            this._buttonShowErrorDitail.StatusOnImage = null;
            this._buttonShowErrorDitail.StatusOnImageLargeSize = null;
            this._buttonShowErrorDitail.TabIndex = 3;
            this._buttonShowErrorDitail.ToolTipText = "Display details of error";
            this._buttonShowErrorDitail.Click += new System.EventHandler(this.ShowErrorDitail_Click);
            this._buttonShowErrorDitail.EnabledChanged += new System.EventHandler(this._buttonShowErrorDitail_EnabledChanged);
            // 
            // _ultraPanelStatusUI
            // 
            // 
            // _ultraPanelStatusUI.ClientArea
            // 
            this._ultraPanelStatusUI.ClientArea.Controls.Add(this._ultraPanelUnifiedStatusFrameUI);
            this._ultraPanelStatusUI.ClientArea.Controls.Add(this._ultraPanelStatusTileUI);
            this._ultraPanelStatusUI.Location = new System.Drawing.Point(0, 0);
            this._ultraPanelStatusUI.MaximumSize = new System.Drawing.Size(455, 300);
            this._ultraPanelStatusUI.MinimumSize = new System.Drawing.Size(332, 220);
            this._ultraPanelStatusUI.Name = "_ultraPanelStatusUI";
            this._ultraPanelStatusUI.Size = new System.Drawing.Size(332, 220);
            this._ultraPanelStatusUI.TabIndex = 0;
            // 
            // _ultraPanelUnifiedStatusFrameUI
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(125)))), ((int)(((byte)(129)))));
            this._ultraPanelUnifiedStatusFrameUI.Appearance = appearance2;
            // 
            // _ultraPanelUnifiedStatusFrameUI.ClientArea
            // 
            this._ultraPanelUnifiedStatusFrameUI.ClientArea.Controls.Add(this._tileFrameUI);
            this._ultraPanelUnifiedStatusFrameUI.Location = new System.Drawing.Point(0, 40);
            this._ultraPanelUnifiedStatusFrameUI.MaximumSize = new System.Drawing.Size(495, 246);
            this._ultraPanelUnifiedStatusFrameUI.MinimumSize = new System.Drawing.Size(332, 180);
            this._ultraPanelUnifiedStatusFrameUI.Name = "_ultraPanelUnifiedStatusFrameUI";
            this._ultraPanelUnifiedStatusFrameUI.Size = new System.Drawing.Size(332, 180);
            this._ultraPanelUnifiedStatusFrameUI.TabIndex = 2;
            // 
            // _ultraPanelStatusTileUI
            // 
            // 
            // _ultraPanelStatusTileUI.ClientArea
            // 
            this._ultraPanelStatusTileUI.ClientArea.Controls.Add(this._statusIndicatorUI);
            this._ultraPanelStatusTileUI.Location = new System.Drawing.Point(0, 0);
            this._ultraPanelStatusTileUI.MaximumSize = new System.Drawing.Size(455, 54);
            this._ultraPanelStatusTileUI.MinimumSize = new System.Drawing.Size(332, 40);
            this._ultraPanelStatusTileUI.Name = "_ultraPanelStatusTileUI";
            this._ultraPanelStatusTileUI.Size = new System.Drawing.Size(332, 40);
            this._ultraPanelStatusTileUI.TabIndex = 1;
            // 
            // _statusIndicatorUI
            // 
            this._statusIndicatorUI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
            this._statusIndicatorUI.DataBindings.Add(new System.Windows.Forms.Binding("PdaStatus", this._moduleStatusTileActionBindingSource, "SystemStatus", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._statusIndicatorUI.DataBindings.Add(new System.Windows.Forms.Binding("RetentionTime", this._moduleStatusTileActionBindingSource, "RetentionTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._statusIndicatorUI.DataBindings.Add(new System.Windows.Forms.Binding("StopTime", this._moduleStatusTileActionBindingSource, "StopTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._statusIndicatorUI.IsCalvetixPDA = true;
            this._statusIndicatorUI.Location = new System.Drawing.Point(0, 0);
            this._statusIndicatorUI.MaximumSize = new System.Drawing.Size(455, 54);
            this._statusIndicatorUI.MinimumSize = new System.Drawing.Size(332, 40);
            this._statusIndicatorUI.Name = "_statusIndicatorUI";
            this._statusIndicatorUI.PdaStatus = Calvetix.BELRARO.CBM20A.CommonData.EnumPdaStatus.NotInitialized;
            this._statusIndicatorUI.RetentionTime = 9.79;
            this._statusIndicatorUI.Size = new System.Drawing.Size(332, 40);
            this._statusIndicatorUI.StopTime = 189.6;
            this._statusIndicatorUI.SystemStatus = Calvetix.BELRARO.CBM20A.CommonData.EnumSystemStatus.NotInitialized;
            this._statusIndicatorUI.TabIndex = 0;
            // 
            // _ultraPanelErrorDetail
            // 
            // 
            // _ultraPanelErrorDetail.ClientArea
            // 
            this._ultraPanelErrorDetail.ClientArea.Controls.Add(this._errorDetailUI);
            this._ultraPanelErrorDetail.Location = new System.Drawing.Point(0, 36);
            this._ultraPanelErrorDetail.Name = "_ultraPanelErrorDetail";
            this._ultraPanelErrorDetail.Size = new System.Drawing.Size(332, 179);
            this._ultraPanelErrorDetail.TabIndex = 10;
            this._ultraPanelErrorDetail.Visible = false;
            // 
            // _errorDetailUI
            // 
            this._errorDetailUI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._errorDetailUI.ClearErrorAction = null;
            this._errorDetailUI.DataBindings.Add(new System.Windows.Forms.Binding("ErrorList", this._moduleStatusTileActionBindingSource, "ErrorCodeList", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._errorDetailUI.DataBindings.Add(new System.Windows.Forms.Binding("HasError", this._moduleStatusTileActionBindingSource, "EnableShowErrorDetail", true));
            this._errorDetailUI.ErrorList = null;
            this._errorDetailUI.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._errorDetailUI.HasError = false;
            this._errorDetailUI.Location = new System.Drawing.Point(0, 0);
            this._errorDetailUI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._errorDetailUI.Name = "_errorDetailUI";
            this._errorDetailUI.Size = new System.Drawing.Size(332, 178);
            this._errorDetailUI.TabIndex = 0;
            this._errorDetailUI.CloseButtonClicked += new System.EventHandler(this._errorDetailUI_CloseButtonClicked);
            // 
            // _moduleStatusTileActionBindingSource
            // 
            this._moduleStatusTileActionBindingSource.DataSource = typeof(Calvetix.BELRARO.CBM20A.PDA.ModuleStatusTileAction);
            // 
            // _tileFrameUI
            // 
            this._tileFrameUI.DataBindings.Add(new System.Windows.Forms.Binding("EnableAboutButton", this._moduleStatusTileActionBindingSource, "EnabledAboutUI", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._tileFrameUI.DataBindings.Add(new System.Windows.Forms.Binding("ModuleName", this._moduleStatusTileActionBindingSource, "ModuleName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._tileFrameUI.EnableAboutButton = true;
            this._tileFrameUI.Location = new System.Drawing.Point(5, 5);
            this._tileFrameUI.MaximumSize = new System.Drawing.Size(445, 236);
            this._tileFrameUI.MinimumSize = new System.Drawing.Size(325, 170);
            this._tileFrameUI.ModuleName = "PDA";
            this._tileFrameUI.Name = "_tileFrameUI";
            this._tileFrameUI.Size = new System.Drawing.Size(325, 170);
            this._tileFrameUI.TabIndex = 0;
            this._tileFrameUI.TileSize = Calvetix.BELRARO.CBM20A.CommonData.EnumTileSize.Normal;
            this._tileFrameUI.AboutButtonClick += new System.EventHandler(this._tileFrameUI_AboutButtonClick);
            this._tileFrameUI.DirectControl += new Calvetix.UniversalControl.Types.DirectControlEventHandler(this.FireDirectControl);
            this._tileFrameUI.RequestResponse += new Calvetix.UniversalControl.Types.RequestResponseEventHandler(this.FireRequestResponse);
            this._tileFrameUI.DriverRequest += new Calvetix.UniversalControl.Types.DriverRequestEventHandler(this.FireDriverRequest);
            this._tileFrameUI.LogEntry += new Calvetix.UniversalControl.Types.LogEntryEventHandler(this.NotifyLogEntry);
            // 
            // CalvetixPDAStatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraPanelErrorDetail);
            this.Controls.Add(this._ultraPanelSystemButtonUI);
            this.Controls.Add(this._ultraPanelStatusUI);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.MaximumSize = new System.Drawing.Size(509, 300);
            this.MinimumSize = new System.Drawing.Size(372, 220);
            this.Name = "CalvetixPDAStatusUI";
            this.Size = new System.Drawing.Size(372, 220);
            this.SizeChanged += new System.EventHandler(this.UnifiedStatusUI_SizeChanged);
            this._ultraPanelSystemButtonUI.ClientArea.ResumeLayout(false);
            this._ultraPanelSystemButtonUI.ResumeLayout(false);
            this._ultraPanelStatusUI.ClientArea.ResumeLayout(false);
            this._ultraPanelStatusUI.ResumeLayout(false);
            this._ultraPanelUnifiedStatusFrameUI.ClientArea.ResumeLayout(false);
            this._ultraPanelUnifiedStatusFrameUI.ResumeLayout(false);
            this._ultraPanelStatusTileUI.ClientArea.ResumeLayout(false);
            this._ultraPanelStatusTileUI.ResumeLayout(false);
            this._ultraPanelErrorDetail.ClientArea.ResumeLayout(false);
            this._ultraPanelErrorDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._moduleStatusTileActionBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel _ultraPanelSystemButtonUI;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelStatusUI;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelStatusTileUI;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelUnifiedStatusFrameUI;
        private Calvetix.BELRARO.CBM20A.CommonUI.StatusIndicatorUI _statusIndicatorUI;
        private UnifiedStatus.SystemOperationButton _buttonShowErrorDitail;
        private UnifiedStatus.SystemOperationButton _buttonSystemCheck;
        private UnifiedStatus.SystemOperationButton _buttonHelp;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelErrorDetail;
        private ModuleStatusTileUI _tileFrameUI;
        private System.Windows.Forms.BindingSource _moduleStatusTileActionBindingSource;
        private ErrorDetailUI _errorDetailUI;
    }
}
