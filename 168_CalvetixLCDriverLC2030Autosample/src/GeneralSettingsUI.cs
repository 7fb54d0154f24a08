/*
 * Binds a MethodUIData object through a BindingSource to three numeric editors and two plate check
 * editors. BindingData must be set before SetReadOnlyMode, UpdateUI or any check click, because
 * they read _data without a null check. InjectionVolume changes reported by the data are also
 * copied into its editor by hand. UpdateUI hides or shows panels by an option setting and by
 * cooler presence, then resizes the group box to fit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.CommonData;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    public class GeneralSettingsUI : UserControl
    {
        /// <summary>
        /// グループボックスの高さ余白
        /// </summary>
        private static readonly int MARGIN = 27;

        /// <summary>
        /// データ
        /// </summary>
        MethodUIData _data;

        /// <summary>
        /// バインディング変数取得-設定用
        /// </summary>
        internal MethodUIData BindingData
        {
            // Designer-time and null assignments are ignored. Each accepted assignment adds
            // another PropertyChanged subscription, and the previous object keeps its own
            // subscription.
            set
            {
                if (DesignMode || (value == null))
                {
                    return;
                }

                // データ
                _data = value;

                // プロパティ変更通知ハンドラ登録
                _data.PropertyChanged += _data_PropertyChanged;
                // Replacing the DataSource refreshes every bound editor from the new object.
                _bindingSource.DataSource = _data;
            }
        }

        /// <summary>
        /// Only InjectionVolume is handled. Its text is copied only when it parses as a double:
        /// "1.5" is written, while "abc" leaves the editor as it was.
        /// </summary>
        private void _data_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            if (e.PropertyName == "InjectionVolume")
            {
                double valueTmp = 0;
                if (Double.TryParse(_data.InjectionVolume, out valueTmp))
                {
                    this._ultraNumericInjectionVolume.Text = _data.InjectionVolume;
                }
            }
        }

        /// <summary>
        /// 「編集ボタンなし」からの「編集ボタンあり」への切替が入力データ保存前に発生したかを示す
        /// </summary>
        public bool IsDirty
        { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GeneralSettingsUI()
        {
            InitializeComponent();
            // Starts false here.
            IsDirty = false;
        }

        /// <summary>
        /// 読み取り専用表示
        /// </summary>
        internal void SetReadOnlyMode()
        {
            // The check editors are not covered here; their ValidateCheckState handlers use
            // _data.ReadOnly instead.
            this._ultraNumericInjectionVolume.ReadOnly = this._data.IsReadOnly;
            this._ultraNumericSamplingSpeed.ReadOnly = this._data.IsReadOnly;
            this._ultraNumericTemperature.ReadOnly = this._data.IsReadOnly;
        }

        /// <summary>
        /// チェックエディタ検証処理 (シーケンス未実行なら値を反映、実行中なら入力値を破棄)
        /// </summary>
        /// <param name="sender">チェックエディタ</param>
        /// <param name="e">検証イベント引数</param>
        private void _ultraCheckPlateL_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // When _data.ReadOnly is true, the requested state is replaced by the current one, so
            // the click has no effect. Otherwise the new state passes through, and the
            // OnPropertyChanged binding writes it to the data at once.
            if (sender is UltraCheckEditor && _data.ReadOnly)
            {
                e.NewCheckState = ((UltraCheckEditor)sender).CheckState;
            }
        }

        /// <summary>
        /// チェックエディタ検証処理 (シーケンス未実行なら値を反映、実行中なら入力値を破棄)
        /// </summary>
        /// <param name="sender">チェックエディタ</param>
        /// <param name="e">検証イベント引数</param>
        private void _ultraCheckPlateR_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            if (sender is UltraCheckEditor && _data.ReadOnly)
            {
                e.NewCheckState = ((UltraCheckEditor)sender).CheckState;
            }
        }

        /// <summary>
        /// Cooler搭載された場合のUI更新
        /// </summary>
        internal void UpdateUI()
        {
            // The injection volume row depends on a global option. The temperature row, including
            // both plate check editors, is shown only when a cooler is present.
            _ultraPanelInjectionVolume.Visible = Calvetix.LCDriver.CommonData.OptionalSettings.Settings.MethodVolumeEnabled;
            _ultraPanelTemperature.Visible = _data.IsCooler;
            // This runs after the visibility changes, so the height reflects the rows now shown.
            _ultraGroupBox.Height = _flowLayoutPanel.Height + MARGIN;
        }

        /// <summary>
        /// components owns the error provider and binding source created in InitializeComponent, so
        /// both are disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The binding source starts with the MethodUIData type as its DataSource, so the Text and
        /// CheckState bindings resolve before a real object arrives. The error provider reads from
        /// the same source. AutoValidate EnableAllowFocusChange lets focus leave a control even
        /// when validation fails.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralSettingsUI));
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._ultraPanelInjectionVolume = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelInjectionVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelInjectionVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericInjectionVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraPanelSamplingSpeed = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelSamplingSpeed = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSamplingSpeedUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericSamplingSpeed = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraPanelTemperature = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelTemperature = new Infragistics.Win.Misc.UltraLabel();
            this._ultraGroupCellTemperatureControl = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraCheckPlateR = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckPlateL = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraNumericTemperature = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).BeginInit();
            this._ultraGroupBox.SuspendLayout();
            this._flowLayoutPanel.SuspendLayout();
            this._ultraPanelInjectionVolume.ClientArea.SuspendLayout();
            this._ultraPanelInjectionVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericInjectionVolume)).BeginInit();
            this._ultraPanelSamplingSpeed.ClientArea.SuspendLayout();
            this._ultraPanelSamplingSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSamplingSpeed)).BeginInit();
            this._ultraPanelTemperature.ClientArea.SuspendLayout();
            this._ultraPanelTemperature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupCellTemperatureControl)).BeginInit();
            this._ultraGroupCellTemperatureControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckPlateR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckPlateL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericTemperature)).BeginInit();
            this.SuspendLayout();
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(MethodUIData);
            // 
            // _ultraGroupBox
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBox.Appearance = appearance1;
            this._ultraGroupBox.Controls.Add(this._flowLayoutPanel);
            this._ultraGroupBox.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBox, "_ultraGroupBox");
            this._ultraGroupBox.Name = "_ultraGroupBox";
            // 
            // _flowLayoutPanel
            // 
            resources.ApplyResources(this._flowLayoutPanel, "_flowLayoutPanel");
            this._flowLayoutPanel.Controls.Add(this._ultraPanelInjectionVolume);
            this._flowLayoutPanel.Controls.Add(this._ultraPanelSamplingSpeed);
            this._flowLayoutPanel.Controls.Add(this._ultraPanelTemperature);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            // 
            // _ultraPanelInjectionVolume
            // 
            this._ultraPanelInjectionVolume.ClientArea.Controls.Add(this._ultraLabelInjectionVolume);
            this._ultraPanelInjectionVolume.ClientArea.Controls.Add(this._ultraLabelInjectionVolumeUnit);
            this._ultraPanelInjectionVolume.ClientArea.Controls.Add(this._ultraNumericInjectionVolume);
            resources.ApplyResources(this._ultraPanelInjectionVolume, "_ultraPanelInjectionVolume");
            this._ultraPanelInjectionVolume.Name = "_ultraPanelInjectionVolume";
            // 
            // _ultraLabelInjectionVolume
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelInjectionVolume.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelInjectionVolume, "_ultraLabelInjectionVolume");
            this._ultraLabelInjectionVolume.Name = "_ultraLabelInjectionVolume";
            // 
            // _ultraLabelInjectionVolumeUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelInjectionVolumeUnit.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelInjectionVolumeUnit, "_ultraLabelInjectionVolumeUnit");
            this._ultraLabelInjectionVolumeUnit.Name = "_ultraLabelInjectionVolumeUnit";
            // 
            // _ultraNumericInjectionVolume
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraNumericInjectionVolume.Appearance = appearance4;
            this._ultraNumericInjectionVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "InjectionVolume", true));
            this._ultraNumericInjectionVolume.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericInjectionVolume, "_ultraNumericInjectionVolume");
            this._ultraNumericInjectionVolume.MaxLength = 15;
            this._ultraNumericInjectionVolume.MaxValue = null;
            this._ultraNumericInjectionVolume.MinValue = null;
            this._ultraNumericInjectionVolume.Name = "_ultraNumericInjectionVolume";
            this._ultraNumericInjectionVolume.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericInjectionVolume.PromptChar = ' ';
            this._ultraNumericInjectionVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraPanelSamplingSpeed
            // 
            this._ultraPanelSamplingSpeed.ClientArea.Controls.Add(this._ultraLabelSamplingSpeed);
            this._ultraPanelSamplingSpeed.ClientArea.Controls.Add(this._ultraLabelSamplingSpeedUnit);
            this._ultraPanelSamplingSpeed.ClientArea.Controls.Add(this._ultraNumericSamplingSpeed);
            resources.ApplyResources(this._ultraPanelSamplingSpeed, "_ultraPanelSamplingSpeed");
            this._ultraPanelSamplingSpeed.Name = "_ultraPanelSamplingSpeed";
            // 
            // _ultraLabelSamplingSpeed
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelSamplingSpeed.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelSamplingSpeed, "_ultraLabelSamplingSpeed");
            this._ultraLabelSamplingSpeed.Name = "_ultraLabelSamplingSpeed";
            // 
            // _ultraLabelSamplingSpeedUnit
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelSamplingSpeedUnit.Appearance = appearance6;
            resources.ApplyResources(this._ultraLabelSamplingSpeedUnit, "_ultraLabelSamplingSpeedUnit");
            this._ultraLabelSamplingSpeedUnit.Name = "_ultraLabelSamplingSpeedUnit";
            // 
            // _ultraNumericSamplingSpeed
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraNumericSamplingSpeed.Appearance = appearance7;
            this._ultraNumericSamplingSpeed.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "SamplingSpeed", true));
            this._ultraNumericSamplingSpeed.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericSamplingSpeed, "_ultraNumericSamplingSpeed");
            this._ultraNumericSamplingSpeed.MaskInput = "nn.n";
            this._ultraNumericSamplingSpeed.MaxLength = 15;
            this._ultraNumericSamplingSpeed.MaxValue = null;
            this._ultraNumericSamplingSpeed.MinValue = null;
            this._ultraNumericSamplingSpeed.Name = "_ultraNumericSamplingSpeed";
            this._ultraNumericSamplingSpeed.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericSamplingSpeed.PromptChar = ' ';
            this._ultraNumericSamplingSpeed.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraPanelTemperature
            // 
            this._ultraPanelTemperature.ClientArea.Controls.Add(this._ultraLabelTemperature);
            this._ultraPanelTemperature.ClientArea.Controls.Add(this._ultraGroupCellTemperatureControl);
            this._ultraPanelTemperature.ClientArea.Controls.Add(this._ultraNumericTemperature);
            this._ultraPanelTemperature.ClientArea.Controls.Add(this._ultraLabelTemperatureUnit);
            resources.ApplyResources(this._ultraPanelTemperature, "_ultraPanelTemperature");
            this._ultraPanelTemperature.Name = "_ultraPanelTemperature";
            // 
            // _ultraLabelTemperature
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelTemperature.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelTemperature, "_ultraLabelTemperature");
            this._ultraLabelTemperature.Name = "_ultraLabelTemperature";
            // 
            // _ultraGroupCellTemperatureControl
            // 
            this._ultraGroupCellTemperatureControl.Controls.Add(this._ultraCheckPlateR);
            this._ultraGroupCellTemperatureControl.Controls.Add(this._ultraCheckPlateL);
            this._ultraGroupCellTemperatureControl.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupCellTemperatureControl, "_ultraGroupCellTemperatureControl");
            this._ultraGroupCellTemperatureControl.Name = "_ultraGroupCellTemperatureControl";
            // 
            // _ultraCheckPlateR
            // 
            this._ultraCheckPlateR.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bindingSource, "TemperatureRackRPlate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null, "N2"));
            resources.ApplyResources(this._ultraCheckPlateR, "_ultraCheckPlateR");
            this._ultraCheckPlateR.Name = "_ultraCheckPlateR";
            this._ultraCheckPlateR.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckPlateR_ValidateCheckState);
            // 
            // _ultraCheckPlateL
            // 
            this._ultraCheckPlateL.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bindingSource, "TemperatureRackLPlate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckPlateL, "_ultraCheckPlateL");
            this._ultraCheckPlateL.Name = "_ultraCheckPlateL";
            this._ultraCheckPlateL.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckPlateL_ValidateCheckState);
            // 
            // _ultraNumericTemperature
            // 
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraNumericTemperature.Appearance = appearance9;
            this._ultraNumericTemperature.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "CoolerTemperature", true));
            this._ultraNumericTemperature.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericTemperature, "_ultraNumericTemperature");
            this._ultraNumericTemperature.MaskInput = "nn.n";
            this._ultraNumericTemperature.MaxLength = 15;
            this._ultraNumericTemperature.MaxValue = null;
            this._ultraNumericTemperature.MinValue = null;
            this._ultraNumericTemperature.Name = "_ultraNumericTemperature";
            this._ultraNumericTemperature.PromptChar = ' ';
            this._ultraNumericTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _ultraLabelTemperatureUnit
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraLabelTemperatureUnit.Appearance = appearance10;
            resources.ApplyResources(this._ultraLabelTemperatureUnit, "_ultraLabelTemperatureUnit");
            this._ultraLabelTemperatureUnit.Name = "_ultraLabelTemperatureUnit";
            // 
            // GeneralSettingsUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraGroupBox);
            this.Name = "GeneralSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).EndInit();
            this._ultraGroupBox.ResumeLayout(false);
            this._ultraGroupBox.PerformLayout();
            this._flowLayoutPanel.ResumeLayout(false);
            this._ultraPanelInjectionVolume.ClientArea.ResumeLayout(false);
            this._ultraPanelInjectionVolume.ClientArea.PerformLayout();
            this._ultraPanelInjectionVolume.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericInjectionVolume)).EndInit();
            this._ultraPanelSamplingSpeed.ClientArea.ResumeLayout(false);
            this._ultraPanelSamplingSpeed.ClientArea.PerformLayout();
            this._ultraPanelSamplingSpeed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericSamplingSpeed)).EndInit();
            this._ultraPanelTemperature.ClientArea.ResumeLayout(false);
            this._ultraPanelTemperature.ClientArea.PerformLayout();
            this._ultraPanelTemperature.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupCellTemperatureControl)).EndInit();
            this._ultraGroupCellTemperatureControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckPlateR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckPlateL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericTemperature)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container handed to the ErrorProvider and BindingSource constructors.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBox;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTemperature;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTemperatureUnit;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericTemperature;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupCellTemperatureControl;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckPlateR;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckPlateL;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelTemperature;
        private System.Windows.Forms.BindingSource _bindingSource;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelInjectionVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInjectionVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelInjectionVolumeUnit;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericInjectionVolume;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelSamplingSpeed;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingSpeed;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSamplingSpeedUnit;
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericSamplingSpeed;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
    }
}
