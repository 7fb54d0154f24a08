namespace Calvetix.GCDriver.GCUIControl {
    partial class SystemCheckPlugInUI {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemCheckPlugInUI));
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
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ItemStatusCollection", -1);
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            this._pnlRunButtonMessage = new Infragistics.Win.Misc.UltraPanel();
            this._lbRunButtonMessage = new Infragistics.Win.Misc.UltraLabel();
            this._ultraGroupBoxInformation = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraTextEditorPerformer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelInstrument = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelInstrumentCaption = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPerformerCaption = new Infragistics.Win.Misc.UltraLabel();
            this._ultraButtonStop = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonRun = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonViewResults = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this._ultraGroupBoxExecuteAfterSystemCheck = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraCheckEditorPrint = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckEditorShowResult = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraGroupBoxLastStatus = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraLabelResult = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelDateTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelResultCaption = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelDateTimeCaption = new Infragistics.Win.Misc.UltraLabel();
            this._ultraGroupBoxStatus = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraGridModuleStatus = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this._ultraLabelRemainingTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelExpectedRuntime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelRemainingTimeCaption = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelExpectedRuntimeCaption = new Infragistics.Win.Misc.UltraLabel();
            this._pnlRunButtonMessage.ClientArea.SuspendLayout();
            this._pnlRunButtonMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxInformation)).BeginInit();
            this._ultraGroupBoxInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorPerformer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxExecuteAfterSystemCheck)).BeginInit();
            this._ultraGroupBoxExecuteAfterSystemCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorShowResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxLastStatus)).BeginInit();
            this._ultraGroupBoxLastStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxStatus)).BeginInit();
            this._ultraGroupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridModuleStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnlRunButtonMessage
            // 
            appearance1.BackColor = System.Drawing.Color.Gainsboro;
            this._pnlRunButtonMessage.Appearance = appearance1;
            this._pnlRunButtonMessage.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dashed;
            // 
            // _pnlRunButtonMessage.ClientArea
            // 
            this._pnlRunButtonMessage.ClientArea.Controls.Add(this._lbRunButtonMessage);
            resources.ApplyResources(this._pnlRunButtonMessage, "_pnlRunButtonMessage");
            this._pnlRunButtonMessage.Name = "_pnlRunButtonMessage";
            // 
            // _lbRunButtonMessage
            // 
            resources.ApplyResources(this._lbRunButtonMessage, "_lbRunButtonMessage");
            this._lbRunButtonMessage.Name = "_lbRunButtonMessage";
            // 
            // _ultraGroupBoxInformation
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxInformation.Appearance = appearance2;
            this._ultraGroupBoxInformation.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxInformation.ContentAreaAppearance = appearance3;
            this._ultraGroupBoxInformation.Controls.Add(this._ultraTextEditorPerformer);
            this._ultraGroupBoxInformation.Controls.Add(this._ultraLabelInstrument);
            this._ultraGroupBoxInformation.Controls.Add(this._ultraLabelInstrumentCaption);
            this._ultraGroupBoxInformation.Controls.Add(this._ultraLabelPerformerCaption);
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxInformation.HeaderAppearance = appearance4;
            this._ultraGroupBoxInformation.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxInformation.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxInformation, "_ultraGroupBoxInformation");
            this._ultraGroupBoxInformation.Name = "_ultraGroupBoxInformation";
            // 
            // _ultraTextEditorPerformer
            // 
            resources.ApplyResources(this._ultraTextEditorPerformer, "_ultraTextEditorPerformer");
            this._ultraTextEditorPerformer.Name = "_ultraTextEditorPerformer";
            // 
            // _ultraLabelInstrument
            // 
            resources.ApplyResources(this._ultraLabelInstrument, "_ultraLabelInstrument");
            this._ultraLabelInstrument.Name = "_ultraLabelInstrument";
            // 
            // _ultraLabelInstrumentCaption
            // 
            resources.ApplyResources(this._ultraLabelInstrumentCaption, "_ultraLabelInstrumentCaption");
            this._ultraLabelInstrumentCaption.Name = "_ultraLabelInstrumentCaption";
            // 
            // _ultraLabelPerformerCaption
            // 
            resources.ApplyResources(this._ultraLabelPerformerCaption, "_ultraLabelPerformerCaption");
            this._ultraLabelPerformerCaption.Name = "_ultraLabelPerformerCaption";
            // 
            // _ultraButtonStop
            // 
            resources.ApplyResources(this._ultraButtonStop, "_ultraButtonStop");
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonStop.Appearance = appearance5;
            this._ultraButtonStop.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonStop.HotTrackAppearance = appearance6;
            this._ultraButtonStop.Name = "_ultraButtonStop";
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonStop.PressedAppearance = appearance7;
            this._ultraButtonStop.ShowOutline = false;
            this._ultraButtonStop.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonStop.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonStop.Click += new System.EventHandler(this._ultraButtonStop_Click);
            // 
            // _ultraButtonRun
            // 
            resources.ApplyResources(this._ultraButtonRun, "_ultraButtonRun");
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRun.Appearance = appearance8;
            this._ultraButtonRun.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRun.HotTrackAppearance = appearance9;
            this._ultraButtonRun.Name = "_ultraButtonRun";
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonRun.PressedAppearance = appearance10;
            this._ultraButtonRun.ShowOutline = false;
            this._ultraButtonRun.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonRun.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonRun.Click += new System.EventHandler(this._ultraButtonRun_Click);
            // 
            // _ultraButtonViewResults
            // 
            resources.ApplyResources(this._ultraButtonViewResults, "_ultraButtonViewResults");
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonViewResults.Appearance = appearance11;
            this._ultraButtonViewResults.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance12.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonViewResults.HotTrackAppearance = appearance12;
            this._ultraButtonViewResults.Name = "_ultraButtonViewResults";
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonViewResults.PressedAppearance = appearance13;
            this._ultraButtonViewResults.ShowOutline = false;
            this._ultraButtonViewResults.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonViewResults.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonViewResults.Click += new System.EventHandler(this._ultraButtonViewResults_Click);
            // 
            // _ultraButtonHelp
            // 
            resources.ApplyResources(this._ultraButtonHelp, "_ultraButtonHelp");
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance14.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonHelp.Appearance = appearance14;
            this._ultraButtonHelp.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance15.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonHelp.HotTrackAppearance = appearance15;
            this._ultraButtonHelp.Name = "_ultraButtonHelp";
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance16.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonHelp.PressedAppearance = appearance16;
            this._ultraButtonHelp.ShowOutline = false;
            this._ultraButtonHelp.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonHelp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonHelp.Click += new System.EventHandler(this._ultraButtonHelp_Click);
            // 
            // _ultraButtonClose
            // 
            resources.ApplyResources(this._ultraButtonClose, "_ultraButtonClose");
            appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance17.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.Appearance = appearance17;
            this._ultraButtonClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance18.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.HotTrackAppearance = appearance18;
            this._ultraButtonClose.Name = "_ultraButtonClose";
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance19.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraButtonClose.PressedAppearance = appearance19;
            this._ultraButtonClose.ShowOutline = false;
            this._ultraButtonClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonClose.Click += new System.EventHandler(this._ultraButtonClose_Click);
            // 
            // _ultraGroupBoxExecuteAfterSystemCheck
            // 
            appearance20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxExecuteAfterSystemCheck.Appearance = appearance20;
            this._ultraGroupBoxExecuteAfterSystemCheck.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxExecuteAfterSystemCheck.ContentAreaAppearance = appearance21;
            this._ultraGroupBoxExecuteAfterSystemCheck.Controls.Add(this._ultraCheckEditorPrint);
            this._ultraGroupBoxExecuteAfterSystemCheck.Controls.Add(this._ultraCheckEditorShowResult);
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance22.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxExecuteAfterSystemCheck.HeaderAppearance = appearance22;
            this._ultraGroupBoxExecuteAfterSystemCheck.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxExecuteAfterSystemCheck.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxExecuteAfterSystemCheck, "_ultraGroupBoxExecuteAfterSystemCheck");
            this._ultraGroupBoxExecuteAfterSystemCheck.Name = "_ultraGroupBoxExecuteAfterSystemCheck";
            // 
            // _ultraCheckEditorPrint
            // 
            resources.ApplyResources(this._ultraCheckEditorPrint, "_ultraCheckEditorPrint");
            this._ultraCheckEditorPrint.Name = "_ultraCheckEditorPrint";
            // 
            // _ultraCheckEditorShowResult
            // 
            resources.ApplyResources(this._ultraCheckEditorShowResult, "_ultraCheckEditorShowResult");
            this._ultraCheckEditorShowResult.Name = "_ultraCheckEditorShowResult";
            this._ultraCheckEditorShowResult.CheckedChanged += new System.EventHandler(this._ultraCheckEditorShowResult_CheckedChanged);
            // 
            // _ultraGroupBoxLastStatus
            // 
            appearance23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxLastStatus.Appearance = appearance23;
            this._ultraGroupBoxLastStatus.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxLastStatus.ContentAreaAppearance = appearance24;
            this._ultraGroupBoxLastStatus.Controls.Add(this._ultraLabelResult);
            this._ultraGroupBoxLastStatus.Controls.Add(this._ultraLabelDateTime);
            this._ultraGroupBoxLastStatus.Controls.Add(this._ultraLabelResultCaption);
            this._ultraGroupBoxLastStatus.Controls.Add(this._ultraLabelDateTimeCaption);
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance25.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxLastStatus.HeaderAppearance = appearance25;
            this._ultraGroupBoxLastStatus.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxLastStatus.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxLastStatus, "_ultraGroupBoxLastStatus");
            this._ultraGroupBoxLastStatus.Name = "_ultraGroupBoxLastStatus";
            // 
            // _ultraLabelResult
            // 
            resources.ApplyResources(this._ultraLabelResult, "_ultraLabelResult");
            this._ultraLabelResult.Name = "_ultraLabelResult";
            // 
            // _ultraLabelDateTime
            // 
            resources.ApplyResources(this._ultraLabelDateTime, "_ultraLabelDateTime");
            this._ultraLabelDateTime.Name = "_ultraLabelDateTime";
            // 
            // _ultraLabelResultCaption
            // 
            resources.ApplyResources(this._ultraLabelResultCaption, "_ultraLabelResultCaption");
            this._ultraLabelResultCaption.Name = "_ultraLabelResultCaption";
            // 
            // _ultraLabelDateTimeCaption
            // 
            resources.ApplyResources(this._ultraLabelDateTimeCaption, "_ultraLabelDateTimeCaption");
            this._ultraLabelDateTimeCaption.Name = "_ultraLabelDateTimeCaption";
            // 
            // _ultraGroupBoxStatus
            // 
            appearance26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxStatus.Appearance = appearance26;
            this._ultraGroupBoxStatus.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._ultraGroupBoxStatus.ContentAreaAppearance = appearance27;
            this._ultraGroupBoxStatus.Controls.Add(this._ultraGridModuleStatus);
            this._ultraGroupBoxStatus.Controls.Add(this._ultraProgressBar);
            this._ultraGroupBoxStatus.Controls.Add(this._ultraLabelRemainingTime);
            this._ultraGroupBoxStatus.Controls.Add(this._ultraLabelExpectedRuntime);
            this._ultraGroupBoxStatus.Controls.Add(this._ultraLabelRemainingTimeCaption);
            this._ultraGroupBoxStatus.Controls.Add(this._ultraLabelExpectedRuntimeCaption);
            appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            appearance28.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(178)))), ((int)(((byte)(182)))));
            this._ultraGroupBoxStatus.HeaderAppearance = appearance28;
            this._ultraGroupBoxStatus.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGroupBoxStatus.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxStatus, "_ultraGroupBoxStatus");
            this._ultraGroupBoxStatus.Name = "_ultraGroupBoxStatus";
            // 
            // _ultraGridModuleStatus
            // 
            this._ultraGridModuleStatus.DataSource = this._bindingSource;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this._ultraGridModuleStatus.DisplayLayout.Appearance = appearance29;
            this._ultraGridModuleStatus.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            this._ultraGridModuleStatus.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._ultraGridModuleStatus.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraGridModuleStatus.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this._ultraGridModuleStatus.DisplayLayout.GroupByBox.Appearance = appearance30;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridModuleStatus.DisplayLayout.GroupByBox.BandLabelAppearance = appearance31;
            this._ultraGridModuleStatus.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance32.BackColor2 = System.Drawing.SystemColors.Control;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
            this._ultraGridModuleStatus.DisplayLayout.GroupByBox.PromptAppearance = appearance32;
            this._ultraGridModuleStatus.DisplayLayout.MaxColScrollRegions = 1;
            this._ultraGridModuleStatus.DisplayLayout.MaxRowScrollRegions = 1;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraGridModuleStatus.DisplayLayout.Override.ActiveCellAppearance = appearance33;
            appearance34.BackColor = System.Drawing.SystemColors.Highlight;
            appearance34.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._ultraGridModuleStatus.DisplayLayout.Override.ActiveRowAppearance = appearance34;
            this._ultraGridModuleStatus.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this._ultraGridModuleStatus.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this._ultraGridModuleStatus.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this._ultraGridModuleStatus.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridModuleStatus.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridModuleStatus.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._ultraGridModuleStatus.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            this._ultraGridModuleStatus.DisplayLayout.Override.CardAreaAppearance = appearance35;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this._ultraGridModuleStatus.DisplayLayout.Override.CellAppearance = appearance36;
            this._ultraGridModuleStatus.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this._ultraGridModuleStatus.DisplayLayout.Override.CellPadding = 0;
            this._ultraGridModuleStatus.DisplayLayout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.EntireColumn;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance37, "appearance36");
            this._ultraGridModuleStatus.DisplayLayout.Override.GroupByRowAppearance = appearance37;
            this._ultraGridModuleStatus.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this._ultraGridModuleStatus.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            this._ultraGridModuleStatus.DisplayLayout.Override.RowAppearance = appearance38;
            this._ultraGridModuleStatus.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ultraGridModuleStatus.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ultraGridModuleStatus.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this._ultraGridModuleStatus.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLight;
            this._ultraGridModuleStatus.DisplayLayout.Override.TemplateAddRowAppearance = appearance39;
            this._ultraGridModuleStatus.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this._ultraGridModuleStatus.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this._ultraGridModuleStatus.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ultraGridModuleStatus.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this._ultraGridModuleStatus, "_ultraGridModuleStatus");
            this._ultraGridModuleStatus.Name = "_ultraGridModuleStatus";
            this._ultraGridModuleStatus.TabStop = false;
            this._ultraGridModuleStatus.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraGridModuleStatus.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _bindingSource
            // 
            this._bindingSource.DataMember = "ItemStatusCollection";
            // 
            // _ultraProgressBar
            // 
            appearance40.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this._ultraProgressBar.Appearance = appearance40;
            this._ultraProgressBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(230)))), ((int)(((byte)(89)))));
            this._ultraProgressBar.FillAppearance = appearance41;
            resources.ApplyResources(this._ultraProgressBar, "_ultraProgressBar");
            this._ultraProgressBar.Name = "_ultraProgressBar";
            this._ultraProgressBar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._ultraProgressBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _ultraLabelRemainingTime
            // 
            resources.ApplyResources(this._ultraLabelRemainingTime, "_ultraLabelRemainingTime");
            this._ultraLabelRemainingTime.Name = "_ultraLabelRemainingTime";
            // 
            // _ultraLabelExpectedRuntime
            // 
            resources.ApplyResources(this._ultraLabelExpectedRuntime, "_ultraLabelExpectedRuntime");
            this._ultraLabelExpectedRuntime.Name = "_ultraLabelExpectedRuntime";
            // 
            // _ultraLabelRemainingTimeCaption
            // 
            resources.ApplyResources(this._ultraLabelRemainingTimeCaption, "_ultraLabelRemainingTimeCaption");
            this._ultraLabelRemainingTimeCaption.Name = "_ultraLabelRemainingTimeCaption";
            // 
            // _ultraLabelExpectedRuntimeCaption
            // 
            resources.ApplyResources(this._ultraLabelExpectedRuntimeCaption, "_ultraLabelExpectedRuntimeCaption");
            this._ultraLabelExpectedRuntimeCaption.Name = "_ultraLabelExpectedRuntimeCaption";
            // 
            // SystemCheckPlugInUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._pnlRunButtonMessage);
            this.Controls.Add(this._ultraGroupBoxStatus);
            this.Controls.Add(this._ultraGroupBoxLastStatus);
            this.Controls.Add(this._ultraGroupBoxExecuteAfterSystemCheck);
            this.Controls.Add(this._ultraButtonStop);
            this.Controls.Add(this._ultraButtonRun);
            this.Controls.Add(this._ultraButtonViewResults);
            this.Controls.Add(this._ultraButtonHelp);
            this.Controls.Add(this._ultraButtonClose);
            this.Controls.Add(this._ultraGroupBoxInformation);
            resources.ApplyResources(this, "$this");
            this.Name = "SystemCheckPlugInUI";
            this._pnlRunButtonMessage.ClientArea.ResumeLayout(false);
            this._pnlRunButtonMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxInformation)).EndInit();
            this._ultraGroupBoxInformation.ResumeLayout(false);
            this._ultraGroupBoxInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorPerformer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxExecuteAfterSystemCheck)).EndInit();
            this._ultraGroupBoxExecuteAfterSystemCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEditorShowResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxLastStatus)).EndInit();
            this._ultraGroupBoxLastStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxStatus)).EndInit();
            this._ultraGroupBoxStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGridModuleStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxInformation;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorPerformer;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInstrument;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInstrumentCaption;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPerformerCaption;
        private Infragistics.Win.Misc.UltraButton _ultraButtonStop;
        private Infragistics.Win.Misc.UltraButton _ultraButtonRun;
        private Infragistics.Win.Misc.UltraButton _ultraButtonViewResults;
        private Infragistics.Win.Misc.UltraButton _ultraButtonHelp;
        private Infragistics.Win.Misc.UltraButton _ultraButtonClose;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxExecuteAfterSystemCheck;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEditorPrint;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckEditorShowResult;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxLastStatus;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelResult;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDateTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelResultCaption;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDateTimeCaption;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxStatus;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar _ultraProgressBar;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRemainingTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelExpectedRuntime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelRemainingTimeCaption;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelExpectedRuntimeCaption;
        private System.Windows.Forms.BindingSource _bindingSource;
        private Infragistics.Win.UltraWinGrid.UltraGrid _ultraGridModuleStatus;
        private Infragistics.Win.Misc.UltraPanel _pnlRunButtonMessage;
        private Infragistics.Win.Misc.UltraLabel _lbRunButtonMessage;
    }
}
