using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    public partial class InjectionSettingsUI
    {
        private System.ComponentModel.IContainer components = null;

        // controlVial
        private CalvetixNumericEditor _ultraNumericControlVial;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelControlVial;
        // ニードルエアギャップ情報
        private CalvetixNumericEditor _ultraNumericAirGapVolume;    //AirGap容量
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckAirGapVolume;    //Use Air Gap Checkbox
        private Infragistics.Win.Misc.UltraLabel _ultraLabelAirGapVolumeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelControlVialUnit;
        //ニードル不活性化LOOP容量入力定義
        private Infragistics.Win.Misc.UltraLabel _ultraLabelLoopInjectionType;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetLoopInjectionType;
        private ErrorProvider _errorProvider;

        private CalvetixNumericEditor _ultraNumericTotalAspirationVolume;    // 全吸引容量
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTotalAspirationVolumeUnit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTotalAspirationVolume;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelLoopInjection;

        //Popup Control保持用
        private Infragistics.Win.Misc.UltraPopupControlContainer _ultraPopupControlContainer;
        private UltraTextEditor _ultraTextCurrentSettings;
        private Infragistics.Win.Misc.UltraLabel ultraLabelCurrentSettiings;

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing">A value indicating whether resources that are managed by the IDisposable interface should be released.</param>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {   
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraPanel _ultraPanel;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( InjectionSettingsUI ) );
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this._ultraCheckAirGapVolume = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelLoopInjection = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelCurrentSettiings = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTextCurrentSettings = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelLoopInjectionType = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericTotalAspirationVolume = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelTotalAspirationVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelTotalAspirationVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraOptionSetLoopInjectionType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraNumericAirGapVolume = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelAirGapVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelControlVialUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericControlVial = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelControlVial = new Infragistics.Win.Misc.UltraLabel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider( this.components );
            this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer( this.components );
            _ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            _ultraPanel.ClientArea.SuspendLayout();
            _ultraPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAirGapVolume)).BeginInit();
            this._ultraPanelLoopInjection.ClientArea.SuspendLayout();
            this._ultraPanelLoopInjection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextCurrentSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericTotalAspirationVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetLoopInjectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericAirGapVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericControlVial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            
            ((System.Windows.Forms.Control)this).SuspendLayout();
            // 
            // _ultraPanel
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb( 235,235,235 );
            _ultraPanel.Appearance = appearance1;
            resources.ApplyResources( _ultraPanel, "_ultraPanel" );
            _ultraPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _ultraPanel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Etched;
            // 
            // _ultraPanel.ClientArea
            // 
            _ultraPanel.ClientArea.Controls.Add( this._ultraCheckAirGapVolume );
            _ultraPanel.ClientArea.Controls.Add( this._ultraPanelLoopInjection );
            _ultraPanel.ClientArea.Controls.Add( this._ultraNumericAirGapVolume );
            _ultraPanel.ClientArea.Controls.Add( this._ultraLabelAirGapVolumeUnit );
            _ultraPanel.ClientArea.Controls.Add( this._ultraLabelControlVialUnit );
            _ultraPanel.ClientArea.Controls.Add( this._ultraNumericControlVial );
            _ultraPanel.ClientArea.Controls.Add( this._ultraLabelControlVial );
            ((System.Windows.Forms.Control)(_ultraPanel)).ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            ((System.Windows.Forms.Control)(_ultraPanel)).Name = "_ultraPanel";

            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckAirGapVolume.Appearance = appearance2;
            resources.ApplyResources( this._ultraCheckAirGapVolume, "_ultraCheckAirGapVolume" );
            ((System.Windows.Forms.Control)(this._ultraCheckAirGapVolume)).Name = "_ultraCheckAirGapVolume";
            this._ultraCheckAirGapVolume.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler( _ultraCheck_ValidateCheckState );
            this._ultraCheckAirGapVolume.CheckedChanged += new System.EventHandler( this._ultraCheckAirGapVolume_CheckedChanged );

            resources.ApplyResources( this._ultraPanelLoopInjection, "_ultraPanelLoopInjection" );
            this._ultraPanelLoopInjection.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;

            this._ultraPanelLoopInjection.ClientArea.Controls.Add( this.ultraLabelCurrentSettiings );
            this._ultraPanelLoopInjection.ClientArea.Controls.Add( this._ultraTextCurrentSettings );
            this._ultraPanelLoopInjection.ClientArea.Controls.Add( this._ultraLabelLoopInjectionType );
            this._ultraPanelLoopInjection.ClientArea.Controls.Add( this._ultraNumericTotalAspirationVolume );
            this._ultraPanelLoopInjection.ClientArea.Controls.Add( this._ultraLabelTotalAspirationVolume );
            this._ultraPanelLoopInjection.ClientArea.Controls.Add( this._ultraLabelTotalAspirationVolumeUnit );
            this._ultraPanelLoopInjection.ClientArea.Controls.Add( this._ultraOptionSetLoopInjectionType );
            ((System.Windows.Forms.Control)(this._ultraPanelLoopInjection)).Name = "_ultraPanelLoopInjection";

            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance3, "appearance3" );
            ((Infragistics.Win.Misc.ControlBase)(this.ultraLabelCurrentSettiings)).Appearance = appearance3;
            resources.ApplyResources( this.ultraLabelCurrentSettiings, "ultraLabelCurrentSettiings" );
            ((System.Windows.Forms.Control)(this.ultraLabelCurrentSettiings)).Name = "ultraLabelCurrentSettiings";

            this._ultraTextCurrentSettings.ButtonsRight.Add( dropDownEditorButton1 );
            resources.ApplyResources( this._ultraTextCurrentSettings, "_ultraTextCurrentSettings" );
            ((System.Windows.Forms.Control)(this._ultraTextCurrentSettings)).Name = "_ultraTextCurrentSettings";
            this._ultraTextCurrentSettings.ReadOnly = true;
            this._ultraTextCurrentSettings.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler( this.NumericTotalAspirationVolume_EditorButtonClick );

            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance5, "appearance4" );
            ((Infragistics.Win.Misc.ControlBase)(this._ultraLabelLoopInjectionType)).Appearance = appearance5;
            resources.ApplyResources( this._ultraLabelLoopInjectionType, "_ultraLabelLoopInjectionType" );
            ((System.Windows.Forms.Control)(this._ultraLabelLoopInjectionType)).Name = "_ultraLabelLoopInjectionType";

            resources.ApplyResources( appearance6, "appearance5" );
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(this._ultraNumericTotalAspirationVolume)).Appearance = appearance6;
            this._ultraNumericTotalAspirationVolume.IsRoundDigit = false;
            resources.ApplyResources( this._ultraNumericTotalAspirationVolume, "_ultraNumericTotalAspirationVolume" );
            this._ultraNumericTotalAspirationVolume.MaskInput = "n.n";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(this._ultraNumericTotalAspirationVolume)).MaxLength = 15;
            this._ultraNumericTotalAspirationVolume.MaxValue = null;
            this._ultraNumericTotalAspirationVolume.MinValue = null;
            ((System.Windows.Forms.Control)(this._ultraNumericTotalAspirationVolume)).Name = "_ultraNumericTotalAspirationVolume";
            this._ultraNumericTotalAspirationVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericTotalAspirationVolume.PromptChar = ' ';
            this._ultraNumericTotalAspirationVolume.ReadOnly = true;
            this._ultraNumericTotalAspirationVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericTotalAspirationVolume.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler( this.NumericTotalAspirationVolume_EditorButtonClick );

            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance7, "appearance6" );
            ((Infragistics.Win.Misc.ControlBase)(this._ultraLabelTotalAspirationVolume)).Appearance = appearance7;
            resources.ApplyResources( this._ultraLabelTotalAspirationVolume, "_ultraLabelTotalAspirationVolume" );
            ((System.Windows.Forms.Control)(this._ultraLabelTotalAspirationVolume)).Name = "_ultraLabelTotalAspirationVolume";

            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance8, "appearance7" );
            ((Infragistics.Win.Misc.ControlBase)(this._ultraLabelTotalAspirationVolumeUnit)).Appearance = appearance8;
            resources.ApplyResources( this._ultraLabelTotalAspirationVolumeUnit, "_ultraLabelTotalAspirationVolumeUnit" );
            ((System.Windows.Forms.Control)(this._ultraLabelTotalAspirationVolumeUnit)).Name = "_ultraLabelTotalAspirationVolumeUnit";

            appearance11.BackColor = System.Drawing.Color.FromArgb( 235,235,235 );
            appearance11.BackColorDisabled = System.Drawing.Color.FromArgb( 235,235,235 );
            this._ultraOptionSetLoopInjectionType.Appearance = appearance11;
            ((System.Windows.Forms.Control)(this._ultraOptionSetLoopInjectionType)).BackColor = System.Drawing.Color.FromArgb( 235,235,235 );
            this._ultraOptionSetLoopInjectionType.BackColorInternal = System.Drawing.Color.FromArgb( 235,235,235 );
            this._ultraOptionSetLoopInjectionType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "デフォルト項目";
            resources.ApplyResources( valueListItem1, "valueListItem1" );
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources( valueListItem2, "valueListItem2" );
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSetLoopInjectionType.Items.AddRange( new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2} );
            this._ultraOptionSetLoopInjectionType.ItemSpacingVertical = 10;
            resources.ApplyResources( this._ultraOptionSetLoopInjectionType, "_ultraOptionSetLoopInjectionType" );
            ((System.Windows.Forms.Control)(this._ultraOptionSetLoopInjectionType)).Name = "_ultraOptionSetLoopInjectionType";

            this._ultraOptionSetLoopInjectionType.ValueChanged += new System.EventHandler( this._ultraOptionSetLoopInjectionType_ValueChanged );
            resources.ApplyResources( appearance14, "appearance9" );
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(this._ultraNumericAirGapVolume)).Appearance = appearance14;
            this._ultraNumericAirGapVolume.IsRoundDigit = false;
            resources.ApplyResources( this._ultraNumericAirGapVolume, "_ultraNumericAirGapVolume" );
            this._ultraNumericAirGapVolume.MaskInput = "n.n";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(this._ultraNumericAirGapVolume)).MaxLength = 15;
            this._ultraNumericAirGapVolume.MaxValue = null;
            this._ultraNumericAirGapVolume.MinValue = null;
            ((System.Windows.Forms.Control)(this._ultraNumericAirGapVolume)).Name = "_ultraNumericAirGapVolume";
            this._ultraNumericAirGapVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericAirGapVolume.PromptChar = ' ';
            this._ultraNumericAirGapVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;

            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(this._ultraNumericAirGapVolume)).ValueChanged += new System.EventHandler( this.Numeric_ValueChanged );
            ((System.Windows.Forms.Control)(this._ultraNumericAirGapVolume)).Leave += new System.EventHandler( this.NumericVolume_Leave );

            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance15, "appearance10" );
            ((Infragistics.Win.Misc.ControlBase)(this._ultraLabelAirGapVolumeUnit)).Appearance = appearance15;
            resources.ApplyResources( this._ultraLabelAirGapVolumeUnit, "_ultraLabelAirGapVolumeUnit" );
            ((System.Windows.Forms.Control)(this._ultraLabelAirGapVolumeUnit)).Name = "_ultraLabelAirGapVolumeUnit";

            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance19, "appearance11" );
            ((Infragistics.Win.Misc.ControlBase)(this._ultraLabelControlVialUnit)).Appearance = appearance19;
            resources.ApplyResources( this._ultraLabelControlVialUnit, "_ultraLabelControlVialUnit" );
            ((System.Windows.Forms.Control)(this._ultraLabelControlVialUnit)).Name = "_ultraLabelControlVialUnit";

            resources.ApplyResources( appearance21, "appearance12" );
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(this._ultraNumericControlVial)).Appearance = appearance21;
            this._ultraNumericControlVial.IsRoundDigit = false;
            resources.ApplyResources( this._ultraNumericControlVial, "_ultraNumericControlVial" );
            this._ultraNumericControlVial.MaskInput = "nnnn";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(this._ultraNumericControlVial)).MaxLength = 15;
            this._ultraNumericControlVial.MaxValue = null;
            this._ultraNumericControlVial.MinValue = null;
            ((System.Windows.Forms.Control)(this._ultraNumericControlVial)).Name = "_ultraNumericControlVial";
            this._ultraNumericControlVial.PromptChar = ' ';
            this._ultraNumericControlVial.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(this._ultraNumericControlVial)).ValueChanged += new System.EventHandler( this.Numeric_ValueChanged );

            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance20, "appearance13" );
            ((Infragistics.Win.Misc.ControlBase)(this._ultraLabelControlVial)).Appearance = appearance20;
            resources.ApplyResources( this._ultraLabelControlVial, "_ultraLabelControlVial" );
            ((System.Windows.Forms.Control)(this._ultraLabelControlVial)).Name = "_ultraLabelControlVial";

            this._errorProvider.ContainerControl = this;

            // ポップアップの表示開始時
            this._ultraPopupControlContainer.Opened += new System.EventHandler( this._ultraPopupControlContainer_Opened );
            // ポップアップを閉じた時
            this._ultraPopupControlContainer.Closed += new System.EventHandler( this._ultraPopupControlContainer_Closed );

            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // AutoValidateはEnableAllowFocusChangeに設定する
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(_ultraPanel);
            this.Name = "InjectionSettingsUI";
            this.EnabledChanged += new System.EventHandler(this.InjectionSettingsUI_EnabledChanged);
            _ultraPanel.ClientArea.ResumeLayout( false );
            _ultraPanel.ClientArea.PerformLayout();
            _ultraPanel.ResumeLayout( false );
            _ultraPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckAirGapVolume)).EndInit();
            this._ultraPanelLoopInjection.ClientArea.ResumeLayout( false );
            this._ultraPanelLoopInjection.ClientArea.PerformLayout();
            this._ultraPanelLoopInjection.ResumeLayout( false );
            this._ultraPanelLoopInjection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextCurrentSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericTotalAspirationVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetLoopInjectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericAirGapVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericControlVial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
    }
}
