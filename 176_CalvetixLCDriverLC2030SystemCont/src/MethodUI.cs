/*
 * A WinForms control for editing a system controller's method settings. Its check boxes, the
 * analog and auto-purge sub-controls and the base class all share one MethodUIData instance.
 * Loading method XML refreshes the time program grid and clears the dirty state. Saving first
 * copies the grid back into that data, then lets the base build the XML. Every bound edit raises
 * the dirty event.
 */
namespace Calvetix.LCDriver.LC2030.SystemController
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.LC2030.IntegratedBaseData;
    using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
    using Calvetix.LCDriver.LC2030.SystemController.Properties;
    using Calvetix.LCDriver.LCBaseUI;

    public class MethodUI : MethodBaseUI
    {
        #region member variables

        private IContainer components;
        private UltraCheckEditor _ultraCheckExecuteAutoPurge;
        private TableLayoutPanel _tableLayoutPanelGeneral;
        private UltraGroupBox _ultraGroupBox;
        private UltraCheckEditor _ultraCheckEvent1;
        private UltraCheckEditor _ultraCheckEvent4;
        private UltraCheckEditor _ultraCheckEvent3;
        private UltraCheckEditor _ultraCheckEvent2;
        private AutoPurgeSettingsUI _autoPurgeSettingsUI;
        private AnalogSettingUI _analogSettingUI;
        private UltraGroupBox _ultraGroupAutopurge;
        private UltraGroupBox _ultraGroupShutdownSetting;
        private UltraCheckEditor _ultraCheckPowerOffShutdown;
        private BindingSource _bindingSource;
        private ErrorProvider _errorProvider;
        /// <summary>
        /// The single settings object every binding reads and writes; replacing it would disconnect
        /// the controls already bound to it.
        /// </summary>
        private MethodUIData _data = new MethodUIData();

        #endregion member variables

        #region constructor, destructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodUI()
        {
            this.InitializeComponent();

            // The analog panel sizes itself only when the method stop time option is off.
            this._analogSettingUI.AutoSize = !OptionalSettings.Settings.MethodStopTimeEnabled;
            this._autoPurgeSettingsUI.AutoSize = false;

            // The designer bound _bindingSource to the MethodUIData type only; pointing it at this
            // instance gives the bindings real values.
            base.BindingSource = this._data;
            this._bindingSource.DataSource = this._data;

            this._analogSettingUI.BindingData = this._data;
            this._autoPurgeSettingsUI.BindingData = this._data;
            // Must follow InitializeComponent, which sets the group box text from resources.
            this._data.AutopurgeSectionName = this._ultraGroupAutopurge.Text;

            this._timeProgramUI.Procedure = new TimeProgramUIProcedure();
            this._timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.Pumps;
            this._timeProgramUI.FormErrorBaseIndex = 0;
        }

        #endregion constructor, destructor

        #region private methods
        protected override void OnSetConfigSettings(string xmlConfigSettings)
        {
            // The base call runs first; the analog panel's visibility then follows the flag held
            // in _data.
            base.OnSetConfigSettings(xmlConfigSettings);

            // DadMode == Advancedにかかわらず設定値によって表示するかを制御
            this._analogSettingUI.Visible = this._data.AnalogDataAcquisitionSettingsEnabled;
        }

        protected override void OnSetMethodSettings(string xmlMethoSettings)
        {
            base.OnSetMethodSettings(xmlMethoSettings);

            // Refresh the grid from the data just loaded.
            this._timeProgramUI.UpdateUI(this._data.TimeProgramUIData);

            // Cleared last so that loading is not reported as a user edit.
            this._data.ClearDirty();
        }

        protected override void OnGetMethodSettings(out string xmlMethoSettings)
        {
            TimeProgramUI.TimeProramUIData timeProgramUIData;
            // Grid contents are copied into _data before the base builds the XML; otherwise the
            // saved time program would be stale.
            this._timeProgramUI.GetData(out timeProgramUIData, true);
            this._data.TimeProgramUIData = timeProgramUIData;

            base.OnGetMethodSettings(out xmlMethoSettings);
        }

        private void _bindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            // Bindings use OnPropertyChanged, so each check box toggle lands here at once.
            this.FireDirtyEvent();
        }
        #endregion private methods

        private void MethodUI_Load(object sender, EventArgs e)
        {
            this._isLoaded = true;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null until InitializeComponent has run.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraCheckExecuteAutoPurge = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._tableLayoutPanelGeneral = new System.Windows.Forms.TableLayoutPanel();
            this._analogSettingUI = new Calvetix.LCDriver.LC2030.SystemController.AnalogSettingUI();
            this._ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraCheckEvent4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckEvent3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckEvent2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraCheckEvent1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraGroupAutopurge = new Infragistics.Win.Misc.UltraGroupBox();
            this._autoPurgeSettingsUI = new Calvetix.LCDriver.LC2030.SystemController.AutoPurgeSettingsUI();
            this._ultraGroupShutdownSetting = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraCheckPowerOffShutdown = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckExecuteAutoPurge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this._tableLayoutPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).BeginInit();
            this._ultraGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupAutopurge)).BeginInit();
            this._ultraGroupAutopurge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupShutdownSetting)).BeginInit();
            this._ultraGroupShutdownSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckPowerOffShutdown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.LC2030.SystemController.Properties.Resources.MethodUI_Syscon;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._tableLayoutPanelGeneral);
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraGroupShutdownSetting);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraGroupAutopurge);
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            // 
            // _ultraCheckExecuteAutoPurge
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckExecuteAutoPurge.Appearance = appearance1;
            this._ultraCheckExecuteAutoPurge.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "ExecuteAutoPurge", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckExecuteAutoPurge, "_ultraCheckExecuteAutoPurge");
            this._ultraCheckExecuteAutoPurge.Name = "_ultraCheckExecuteAutoPurge";
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.SystemController.MethodUIData);
            this._bindingSource.CurrentItemChanged += new System.EventHandler(this._bindingSource_CurrentItemChanged);
            // 
            // _tableLayoutPanelGeneral
            // 
            resources.ApplyResources(this._tableLayoutPanelGeneral, "_tableLayoutPanelGeneral");
            this._tableLayoutPanelGeneral.Controls.Add(this._analogSettingUI, 0, 0);
            this._tableLayoutPanelGeneral.Controls.Add(this._ultraGroupBox, 0, 1);
            this._tableLayoutPanelGeneral.Name = "_tableLayoutPanelGeneral";
            // 
            // _analogSettingUI
            // 
            resources.ApplyResources(this._analogSettingUI, "_analogSettingUI");
            this._analogSettingUI.BindingData = null;
            this._analogSettingUI.Name = "_analogSettingUI";
            // 
            // _ultraGroupBox
            // 
            this._ultraGroupBox.Controls.Add(this._ultraCheckEvent4);
            this._ultraGroupBox.Controls.Add(this._ultraCheckEvent3);
            this._ultraGroupBox.Controls.Add(this._ultraCheckEvent2);
            this._ultraGroupBox.Controls.Add(this._ultraCheckEvent1);
            this._ultraGroupBox.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopLeft;
            resources.ApplyResources(this._ultraGroupBox, "_ultraGroupBox");
            this._ultraGroupBox.Name = "_ultraGroupBox";
            // 
            // _ultraCheckEvent4
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckEvent4.Appearance = appearance2;
            this._ultraCheckEvent4.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "Event4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckEvent4, "_ultraCheckEvent4");
            this._ultraCheckEvent4.Name = "_ultraCheckEvent4";
            // 
            // _ultraCheckEvent3
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckEvent3.Appearance = appearance3;
            this._ultraCheckEvent3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "Event3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckEvent3, "_ultraCheckEvent3");
            this._ultraCheckEvent3.Name = "_ultraCheckEvent3";
            // 
            // _ultraCheckEvent2
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckEvent2.Appearance = appearance4;
            this._ultraCheckEvent2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "Event2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckEvent2, "_ultraCheckEvent2");
            this._ultraCheckEvent2.Name = "_ultraCheckEvent2";
            // 
            // _ultraCheckEvent1
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckEvent1.Appearance = appearance8;
            this._ultraCheckEvent1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "Event1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckEvent1, "_ultraCheckEvent1");
            this._ultraCheckEvent1.Name = "_ultraCheckEvent1";
            // 
            // _ultraGroupAutopurge
            // 
            this._ultraGroupAutopurge.Controls.Add(this._autoPurgeSettingsUI);
            this._ultraGroupAutopurge.Controls.Add(this._ultraCheckExecuteAutoPurge);
            resources.ApplyResources(this._ultraGroupAutopurge, "_ultraGroupAutopurge");
            this._ultraGroupAutopurge.Name = "_ultraGroupAutopurge";
            // 
            // _autoPurgeSettingsUI
            // 
            resources.ApplyResources(this._autoPurgeSettingsUI, "_autoPurgeSettingsUI");
            this._autoPurgeSettingsUI.Name = "_autoPurgeSettingsUI";
            // 
            // _ultraGroupShutdownSetting
            // 
            this._ultraGroupShutdownSetting.Controls.Add(this._ultraCheckPowerOffShutdown);
            resources.ApplyResources(this._ultraGroupShutdownSetting, "_ultraGroupShutdownSetting");
            this._ultraGroupShutdownSetting.Name = "_ultraGroupShutdownSetting";
            // 
            // _ultraCheckPowerOffShutdown
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckPowerOffShutdown.Appearance = appearance5;
            this._ultraCheckPowerOffShutdown.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "PowerOffAfterShutdown", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckPowerOffShutdown, "_ultraCheckPowerOffShutdown");
            this._ultraCheckPowerOffShutdown.Name = "_ultraCheckPowerOffShutdown";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // MethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DataBindings.Add(new System.Windows.Forms.Binding("ErrorMessageWithErrorProvider", this._bindingSource, "ErrorText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HeaderIcon = global::Calvetix.LCDriver.LC2030.SystemController.Properties.Resources.MethodUI_Syscon;
            this.Name = "MethodUI";
            this.Load += new System.EventHandler(this.MethodUI_Load);
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ClientArea.PerformLayout();
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckExecuteAutoPurge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this._tableLayoutPanelGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).EndInit();
            this._ultraGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckEvent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupAutopurge)).EndInit();
            this._ultraGroupAutopurge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupShutdownSetting)).EndInit();
            this._ultraGroupShutdownSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckPowerOffShutdown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

    }
}
