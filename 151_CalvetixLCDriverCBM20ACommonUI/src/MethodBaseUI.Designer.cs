namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    using System;
    using System.Windows.Forms;
    using Infragistics.Win;

    partial class MethodBaseUI
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// fUC T|[g -  Rɂ͍ĂĂX^CpȂƂłB
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MethodBaseUI ) );
            Infragistics.Win.Misc.UltraLabel _ultraLabelBack;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this._ultraPanelHeader = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPictureDeviceIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraLabelSubHeader = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelHeader = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelFooter = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPictureErrorIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraLabelError = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain = new Infragistics.Win.Misc.UltraPanel();
            this._ultraExpandableTimeProgramUI = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxTimeProgram = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._timeProgramUI = new Calvetix.LCDriver.LCBaseUI.TimeProgramUI();
            this._ultraPanelAdvanced = new Infragistics.Win.Misc.UltraPanel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider( this.components );
            _ultraLabelBack = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelHeader.ClientArea.SuspendLayout();
            this._ultraPanelHeader.SuspendLayout();
            this._ultraPanelFooter.ClientArea.SuspendLayout();
            this._ultraPanelFooter.SuspendLayout();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this._ultraExpandableTimeProgramUI ) ).BeginInit();
            this._ultraExpandableTimeProgramUI.SuspendLayout();
            this._ultraExpandableGroupBoxTimeProgram.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this._errorProvider ) ).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelBack
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 86 ) ) ) ), ( (int)( ( (byte)( 86 ) ) ) ), ( (int)( ( (byte)( 86 ) ) ) ) );
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.ForeColorDisabled = System.Drawing.Color.White;
            resources.ApplyResources( appearance1, "appearance1" );
            _ultraLabelBack.Appearance = appearance1;
            _ultraLabelBack.ImageSize = new System.Drawing.Size( 22, 15 );
            resources.ApplyResources( _ultraLabelBack, "_ultraLabelBack" );
            _ultraLabelBack.Name = "_ultraLabelBack";
            // 
            // _ultraPanelHeader
            // 
            resources.ApplyResources( this._ultraPanelHeader, "_ultraPanelHeader" );
            appearance2.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 241 ) ) ) ), ( (int)( ( (byte)( 241 ) ) ) ), ( (int)( ( (byte)( 241 ) ) ) ) );
            appearance2.BackColor2 = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 168 ) ) ) ), ( (int)( ( (byte)( 168 ) ) ) ), ( (int)( ( (byte)( 168 ) ) ) ) );
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraPanelHeader.Appearance = appearance2;
            this._ultraPanelHeader.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _ultraPanelHeader.ClientArea
            // 
            this._ultraPanelHeader.ClientArea.Controls.Add( this._ultraPictureDeviceIcon );
            this._ultraPanelHeader.ClientArea.Controls.Add( this._ultraLabelSubHeader );
            this._ultraPanelHeader.ClientArea.Controls.Add( this._ultraLabelHeader );
            this._ultraPanelHeader.ForeColor = System.Drawing.Color.DimGray;
            this._ultraPanelHeader.Name = "_ultraPanelHeader";
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.BackColor = System.Drawing.Color.Transparent;
            this._ultraPictureDeviceIcon.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources( this._ultraPictureDeviceIcon, "_ultraPictureDeviceIcon" );
            this._ultraPictureDeviceIcon.Name = "_ultraPictureDeviceIcon";
            // 
            // _ultraLabelSubHeader
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance3, "appearance3" );
            this._ultraLabelSubHeader.Appearance = appearance3;
            resources.ApplyResources( this._ultraLabelSubHeader, "_ultraLabelSubHeader" );
            this._ultraLabelSubHeader.Name = "_ultraLabelSubHeader";
            // 
            // _ultraLabelHeader
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance4, "appearance4" );
            this._ultraLabelHeader.Appearance = appearance4;
            resources.ApplyResources( this._ultraLabelHeader, "_ultraLabelHeader" );
            this._ultraLabelHeader.Name = "_ultraLabelHeader";
            // 
            // _ultraPanelFooter
            // 
            resources.ApplyResources( this._ultraPanelFooter, "_ultraPanelFooter" );
            // 
            // _ultraPanelFooter.ClientArea
            // 
            this._ultraPanelFooter.ClientArea.Controls.Add( this._ultraPictureErrorIcon );
            this._ultraPanelFooter.ClientArea.Controls.Add( this._ultraLabelError );
            this._ultraPanelFooter.ClientArea.Controls.Add( _ultraLabelBack );
            this._ultraPanelFooter.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 22 ) ) ) ), ( (int)( ( (byte)( 22 ) ) ) ), ( (int)( ( (byte)( 22 ) ) ) ) );
            this._ultraPanelFooter.Name = "_ultraPanelFooter";
            this._ultraPanelFooter.UseAppStyling = false;
            // 
            // _ultraPictureErrorIcon
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 86 ) ) ) ), ( (int)( ( (byte)( 86 ) ) ) ), ( (int)( ( (byte)( 86 ) ) ) ) );
            this._ultraPictureErrorIcon.Appearance = appearance5;
            this._ultraPictureErrorIcon.BackColor = System.Drawing.Color.Transparent;
            this._ultraPictureErrorIcon.BorderShadowColor = System.Drawing.Color.Empty;
            resources.ApplyResources( this._ultraPictureErrorIcon, "_ultraPictureErrorIcon" );
            this._ultraPictureErrorIcon.Name = "_ultraPictureErrorIcon";
            this._ultraPictureErrorIcon.UseAppStyling = false;
            // 
            // _ultraLabelError
            // 
            resources.ApplyResources( this._ultraLabelError, "_ultraLabelError" );
            resources.ApplyResources( appearance6, "appearance6" );
            this._ultraLabelError.Appearance = appearance6;
            this._errorProvider.SetIconAlignment( this._ultraLabelError, ( (System.Windows.Forms.ErrorIconAlignment)( resources.GetObject( "_ultraLabelError.IconAlignment" ) ) ) );
            this._ultraLabelError.ImageSize = new System.Drawing.Size( 22, 15 );
            this._ultraLabelError.Name = "_ultraLabelError";
            this._ultraLabelError.UseAppStyling = false;
            // 
            // _ultraPanelMain
            // 
            resources.ApplyResources( this._ultraPanelMain, "_ultraPanelMain" );
            appearance7.BackColor = System.Drawing.Color.WhiteSmoke;
            this._ultraPanelMain.Appearance = appearance7;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add( this._ultraExpandableTimeProgramUI );
            this._ultraPanelMain.ClientArea.Controls.Add( this._ultraPanelAdvanced );
            this._ultraPanelMain.Name = "_ultraPanelMain";
            this._ultraPanelMain.SizeChanged += new System.EventHandler( this._ultraPanelMain_SizeChanged );
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableTimeProgramUI.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Far;
            this._ultraExpandableTimeProgramUI.Controls.Add( this._ultraExpandableGroupBoxTimeProgram );
            resources.ApplyResources( this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI" );
            this._ultraExpandableTimeProgramUI.Expanded = false;
            this._ultraExpandableTimeProgramUI.ExpandedSize = new System.Drawing.Size( 676, 503 );
            this._ultraExpandableTimeProgramUI.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this._ultraExpandableTimeProgramUI.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableTimeProgramUI.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance8.Image = global::Calvetix.LCDriver.CBM20A.CommonUI.Properties.Resources.icon_expand_right;
            this._ultraExpandableTimeProgramUI.HeaderCollapsedAppearance = appearance8;
            appearance9.Image = resources.GetObject( "appearance9.Image" );
            this._ultraExpandableTimeProgramUI.HeaderExpandedAppearance = appearance9;
            this._ultraExpandableTimeProgramUI.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.BottomInsideBorder;
            this._ultraExpandableTimeProgramUI.Name = "_ultraExpandableTimeProgramUI";
            this._ultraExpandableTimeProgramUI.UseAppStyling = false;
            this._ultraExpandableTimeProgramUI.WrapText = false;
            this._ultraExpandableTimeProgramUI.ExpandedStateChanged += new System.EventHandler( this._ultraExpandableTimeProgramUI_ExpandedStateChanged );
            // 
            // _ultraExpandableGroupBoxTimeProgram
            // 
            resources.ApplyResources( this._ultraExpandableGroupBoxTimeProgram, "_ultraExpandableGroupBoxTimeProgram" );
            this._ultraExpandableGroupBoxTimeProgram.Controls.Add( this._timeProgramUI );
            this._ultraExpandableGroupBoxTimeProgram.Name = "_ultraExpandableGroupBoxTimeProgram";
            // 
            // _timeProgramUI
            // 
            this._timeProgramUI.CommandModule = global::Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumModule.Unknown;
            resources.ApplyResources( this._timeProgramUI, "_timeProgramUI" );
            this._timeProgramUI.FlowProgramLine = 0;
            this._timeProgramUI.FormErrorBaseIndex = 0;
            this._timeProgramUI.IsDirty = false;
            this._timeProgramUI.IsFastLC = false;
            this._timeProgramUI.Name = "_timeProgramUI";
            this._timeProgramUI.AddErrorEvent += new global::Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler( this._timeProgramUI_AddErrorEvent );
            // 
            // _ultraPanelAdvanced
            // 
            resources.ApplyResources( this._ultraPanelAdvanced, "_ultraPanelAdvanced" );
            appearance10.BackColor = System.Drawing.Color.WhiteSmoke;
            this._ultraPanelAdvanced.Appearance = appearance10;
            this._ultraPanelAdvanced.AutoScroll = true;
            this._ultraPanelAdvanced.Name = "_ultraPanelAdvanced";
            this._ultraPanelAdvanced.SizeChanged += new System.EventHandler( this._ultraPanelAdvanced_SizeChanged );
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this._ultraPanelMain );
            this.Controls.Add( this._ultraPanelFooter );
            this.Controls.Add( this._ultraPanelHeader );
            this.MinimumSize = new System.Drawing.Size( 756, 0 );
            this.Name = "MethodBaseUI";
            this.Load += new System.EventHandler( this.MethodBaseUI_Load );
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler( this.MethodBaseUI_HelpRequested );
            this.Paint += new System.Windows.Forms.PaintEventHandler( this.MethodBaseUI_Paint );
            this._ultraPanelHeader.ClientArea.ResumeLayout( false );
            this._ultraPanelHeader.ResumeLayout( false );
            this._ultraPanelFooter.ClientArea.ResumeLayout( false );
            this._ultraPanelFooter.ResumeLayout( false );
            this._ultraPanelMain.ClientArea.ResumeLayout( false );
            this._ultraPanelMain.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this._ultraExpandableTimeProgramUI ) ).EndInit();
            this._ultraExpandableTimeProgramUI.ResumeLayout( false );
            this._ultraExpandableTimeProgramUI.PerformLayout();
            this._ultraExpandableGroupBoxTimeProgram.ResumeLayout( false );
            this._ultraPanelAdvanced.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this._errorProvider ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        protected Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureDeviceIcon;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelFooter;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelError;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelHeader;
        protected Infragistics.Win.Misc.UltraPanel _ultraPanelMain;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSubHeader;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelHeader;
        protected Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureErrorIcon;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        protected Infragistics.Win.Misc.UltraPanel _ultraPanelAdvanced;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxTimeProgram;
        protected Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableTimeProgramUI;
        protected Calvetix.LCDriver.LCBaseUI.TimeProgramUI _timeProgramUI;
    }
}
