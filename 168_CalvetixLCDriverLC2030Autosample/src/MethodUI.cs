/*
 * Drives the autosampler method screen. One MethodUIData instance is shared by the binding source,
 * the error provider's source and every settings panel, so the panels all read and write the same
 * object. Config settings decide whether the pretreatment group is shown, and that flag in turn
 * controls dirty tracking, read-only handling and panel widths. Before method settings are read
 * out or validated, the time program data and pending pretreatment edits are pushed into the
 * shared data, and only then does the base implementation run.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.PretreatUI;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    /// <summary>
    /// オートサンプラの MethodUI.
    /// </summary>
    public partial class MethodUI : MethodBaseUI
    {
        private string                         _xmlMethod = String.Empty;
        /// <summary>
        /// The single data object behind every panel on this screen; it is readonly, so the
        /// references handed out in the constructor stay valid.
        /// </summary>
        private readonly MethodUIData          _data      = new MethodUIData();

        /// <summary>
        /// MethodUIクラスのコンストラクタです。
        /// </summary>
        public MethodUI()
        {
            this.InitializeComponent();

            // The designer set the binding source's DataSource to a type; replacing it with the
            // instance makes the checkbox and ErrorText bindings resolve to this object.
            this.BindingSource = _data;
            _bindingSource.DataSource = _data;
            
            // Every panel gets the same object, so an edit made in one panel is immediately
            // visible to the others and raises CurrentItemChanged on the binding source.
            _generalSettingsUI.BindingData        = _data;
            _rinseSettingsUI.BindingData          = _data;
            _sampleRackSettingsUI.BindingData     = _data;
            _injectionSettingsUI.BindingData      = _data;
            _acquisitionCycleTimeOptimizationUI.BindingData  = _data;
            _advancedRinseSettingsUI.BindingData  = _data;
            _purgeSettingUI.BindingData           = _data;
            _autopurgeSettingsUI.BindingData      = _data;

            //前処理の初期化
            var helpProcedureBase = new HelpProcedureBase( OptionalSettings_CBM20A.Settings.IntegratedLCHelpFileName );
            _pretreatUI.SetHelpInformation( helpProcedureBase, HelpProcedure.GetHelpID( HelpProcedure.EnumIntegratedLCHelpID.UC_Method_Autosampler_Pretreatment ) );
            // This is assigned again in OnSetConfigSettings, after the base has applied the
            // config.
            _pretreatUI.ViewModel = _data.PretreatViewModel;
            _pretreatUI.DirtyEvent += this._pretreatUI_DirtyEvent;

            // Copies the group box captions, which InitializeComponent applied from resources,
            // into the data object.
            _data.SampleRackSectionName = this._ultraExpandableSampleRackSettings.Text;
            _data.InjectionSectionName = this._ultraExpandableInjectionSettings.Text;
            _data.AcquisitionCycleOptimizationName = this._ultraExpandableAcquisitionCycleOptimization.Text;
            _data.RinseSectionName = this._ultraExpandableRinseSettings.Text;
            _data.PurgeSectionName = this._ultraExpandablePurgeSettings.Text;
            _data.AutopurgeSectionName = this._ultraExpandableAutoPurge.Text;

            // 拡張部分の初期化
            this._timeProgramUI.Procedure = new TimeProgramUIProcedure();
            this._timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.Autosampler;
            this._timeProgramUI.FormErrorBaseIndex = 0;
        }

        /// <summary>
        /// Pretreatment changes count as edits only while its group is visible; when it is hidden,
        /// the notice is dropped.
        /// </summary>
        private void _pretreatUI_DirtyEvent()
        {
            //前処理表示中のみ、前処理で変更したままUI変更しようとすると、Dirtyの更新通知が来る。このイベントは前処理タブのDirty処理への通知が処理の目的（スルーしてはならない）
            if( !this._ultraExpandablePretreat.Visible ) {
                return;
            }
            base.FireDirtyEvent();
        }

        /// <summary>
        /// While pretreatment is hidden, its state is ignored. While it is visible, an edit in
        /// either the base data or the pretreatment makes the screen dirty.
        /// </summary>
        protected override bool OnIsDirty()
        {
            if (!this._ultraExpandablePretreat.Visible) {
                return base.OnIsDirty();
            }
            
            return base.OnIsDirty() || this._pretreatUI.IsDirty();
        }

        /// <summary>
        /// The base applies the config first. Then the general panel is refreshed and the view
        /// model is rebound, and finally the layout pass decides whether pretreatment is visible.
        /// </summary>
        protected override void OnSetConfigSettings(string xmlConfigSettings)
        {
            base.OnSetConfigSettings(xmlConfigSettings);
            this._generalSettingsUI.UpdateUI();
            
            this._pretreatUI.ViewModel = this._data.PretreatViewModel;
            this.UpdateLayout(xmlConfigSettings);
        }

        /// <summary>
        /// 画面修正情報を使用して、レイアウトを調整します。
        /// </summary>
        /// <param name="configXml">画面修正情報</param>
        private void UpdateLayout(string configXml)
        {
            object obj;
            // If the XML cannot be parsed, the layout is left as it is, including the current
            // pretreatment visibility.
            if (!XmlUtil.TryParse(configXml, ConfigData.Serializer, out obj)) {
                return;
            }

            ConfigData info = null;
            info = obj as ConfigData;
            // The injection panel layout follows the gradient flag. The next statement shows
            // pretreatment only for plus models, and ResizeAdvancedPanel, OnIsDirty and
            // OnSetReadOnlyMode all branch on that choice.
            this._injectionSettingsUI.UpdateLayout(info.Attribute_GradientAdjustmentSupported);
            //※前処理タブの表示/非表示
            this._ultraExpandablePretreat.Visible = DeviceType.IsPlusModel(info.Model);
        }

        /// <summary>
        /// 初期化メソッド
        /// </summary>
        /// <param name="xmlMethoSettings">XMLメソッド</param>
        protected override void OnSetMethodSettings(string xmlMethoSettings)
        {
            // After the base loads the method, the dependent views are refreshed and the dirty
            // state is cleared, so loading is not reported as a user edit.
            base.OnSetMethodSettings(xmlMethoSettings);
            this._injectionSettingsUI.UpdateLayout();
            this._timeProgramUI.UpdateUI(this._data.TimeProgramUIData);
            this._data.ClearDirty();
        }

        /// <summary>
        /// オートサンプラUIの値を取得する
        /// </summary>
        /// <param name="xmlMethoSettings">XMLメソッド</param>
        protected override void OnGetMethodSettings(out string xmlMethoSettings)
        {
            TimeProgramUI.TimeProramUIData timeProgramData = null;
            this._timeProgramUI.GetData(out timeProgramData, true);
            // The time program grid keeps its own copy of the data, so it must be written back to
            // _data before the base reads the method out.
            this._data.TimeProgramUIData = timeProgramData;

            // Pending pretreatment edits must reach the view model before the base produces the
            // output XML.
            this._pretreatUI.Commit();
            base.OnGetMethodSettings(out xmlMethoSettings);
        }

        /// <summary>
        /// 読み取り専用に設定します
        /// </summary>
        /// <param name="readOnly"></param>
        protected override void OnSetReadOnlyMode(bool readOnly)
        {
            base.OnSetReadOnlyMode(readOnly);
            //UIデータにプロパティを保持
            this._data.IsReadOnly = readOnly;

            //前処理が表示の場合のみ、UI Readonlyを実行（非表示にした場合のReadonlyは不要）
            if( this._ultraExpandablePretreat.Visible ) {
                this._data.PretreatViewModel.SetReadOnly( readOnly );
            }
            
            // _data.IsReadOnly has to be set before this call, because the panel methods here take
            // no argument.
            UpdateReadonly();
        }

        private void UpdateReadonly()
        {
            this._generalSettingsUI.SetReadOnlyMode();
            this._sampleRackSettingsUI.SetReadOnlyMode();
            this._injectionSettingsUI.SetReadOnlyMode();
            this._acquisitionCycleTimeOptimizationUI.SetReadOnlyMode();
            this._advancedRinseSettingsUI.SetReadOnlyMode();
            this._purgeSettingUI.SetReadOnlyMode();
        }

        private void _ultraCheckAutosampler_ValidateCheckState( object sender, Infragistics.Win.ValidateCheckStateEventArgs e )
        {
            //読み取り専用モード
            if( _data.IsReadOnly ) {
                // In read-only mode the proposed state is replaced with the current one, so a
                // click leaves the checkbox unchanged.
                e.NewCheckState = ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender ).CheckState;
            }
        }

        private void _ultraCheckAutosampler_CheckedValueChanged( object sender, EventArgs e )
        {
            // Enables or disables the eight settings panels together. The time program and
            // pretreatment areas are not touched.
            bool value = this._ultraCheckAutosampler.Checked;

            this._generalSettingsUI.Enabled = value;
            this._rinseSettingsUI.Enabled = value;
            this._autopurgeSettingsUI.Enabled = value;
            this._sampleRackSettingsUI.Enabled = value;
            this._injectionSettingsUI.Enabled = value;
            this._acquisitionCycleTimeOptimizationUI.Enabled = value;
            this._advancedRinseSettingsUI.Enabled = value;
            this._purgeSettingUI.Enabled = value;
        }

        private void _bindingSource_CurrentItemChanged( object sender, EventArgs e )
        {
            // Any property change on the shared data raises the dirty notification.
            this.FireDirtyEvent();
        }

        private void MethodUI_Load( object sender, EventArgs e )
        {
            this._isLoaded = true;
            // Runs once the control is loaded, so the pretreatment visibility set by the config is
            // already known.
            this.ResizeAdvancedPanel();
        }
        
        private void ResizeAdvancedPanel()
        {
            // The advanced panel is widened up to the left edge of whichever group sits to its
            // right. For example, pretreatment at Left 400 with the panel at Left 10 gives a width
            // of 390.
            if( this._ultraExpandablePretreat.Visible ) { //※前処理タブの表示／非表示に依存する
                this._ultraPanelAdvanced.Width = this._ultraExpandablePretreat.Left - this._ultraPanelAdvanced.Left;
                return;
            }
            this._ultraPanelAdvanced.Width = this._ultraExpandableTimeProgramUI.Left - this._ultraPanelAdvanced.Left;
        }

        private void _injectionSettingsUI_SizeChanged( object sender, EventArgs e )
        {
            // While the group is collapsed, its height is left alone.
            if( _ultraExpandableInjectionSettings.Expanded ) {
                this.AdjustExpandableInjectionSettings();
            }
        }

        private void _ultraExpandableInjectionSettings_ExpandedStateChanged( object sender, EventArgs e )
        {
            if( _ultraExpandableInjectionSettings.Expanded ) {
                this.AdjustExpandableInjectionSettings();
            }
        }

        private void AdjustExpandableInjectionSettings()
        {
            // The group height is the panel's height plus the header. For example, a content
            // height of 81 becomes 81 plus EXPANDABLE_HEADER_HEIGHT.
            this._ultraExpandableInjectionSettings.Height = this._injectionSettingsUI.Height
                + Calvetix.LCDriver.CBM20A.CommonUI.MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
        }

        private void _ultraExpandablePretreat_ExpandedStateChanged( object sender, EventArgs e )
        {
            // Widths are adjusted only when the group is both shown and expanded.
            if( !this._ultraExpandablePretreat.Visible || !this._ultraExpandablePretreat.Expanded ) {
                return;
            }

            if( IsVisibleTimeProgram ) {
                // The expanded group fills whatever the time program leaves. For example, a main
                // width of 1000 minus a time program width of 300 gives 700.
                this._ultraExpandablePretreat.Width = this._ultraPanelMain.Width
                    - this._ultraExpandableTimeProgramUI.Width;
            }
            else {
                this._ultraExpandablePretreat.Width = this._ultraPanelMain.Width;
            }

            // Brought to the front so the expanded pretreatment overlays the controls beneath it.
            this._ultraExpandablePretreat.BringToFront();
        }

        private void _ultraPanelMain_SizeChanged( object sender, EventArgs e )
        {
            // Reapplies the same width rule on resize. Unlike the expand handler, this does not
            // check Visible.
            if( !this._ultraExpandablePretreat.Expanded ) {
                return;
            }

            if( IsVisibleTimeProgram ) {
                this._ultraExpandablePretreat.Width = this._ultraPanelMain.Width
                    - this._ultraExpandableTimeProgramUI.Width;
            }
            else {
                this._ultraExpandablePretreat.Width = this._ultraPanelMain.Width;
            }
        }

        /// <summary>
        /// 使用中のリソースを解放します。
        /// </summary>
        /// <param name="disposing">Disposingフラグ。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // Disposes the designer components container, which holds the binding source and
                // the error provider.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Public Method
        /// <summary>
        /// オートサンプラの画面のデータの妥当性を検証を行います。
        /// </summary>
        protected override bool OnValidateMethodSettings()
        {
            // Commits pretreatment edits so that the validation sees the values currently entered.
            this._pretreatUI.Commit();
            return base.OnValidateMethodSettings();
        }
        #endregion
    }
}
