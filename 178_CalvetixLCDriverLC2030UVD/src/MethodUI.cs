/*
 * Edits UV detector method settings through one MethodUIData instance. That instance is shared by
 * the designer's binding source, the base class and every sub-panel. The constructor wires the
 * model, fills the lamp, response, polarity and sampling-rate lists, and sets up the time program
 * control. When a method is loaded, the channel-2 checkbox is synced by hand and the time program
 * commands are rebuilt for that wavelength mode. Saving copies the time program control's data
 * into the model before the base call. Expected traces are recomputed for every trace when the
 * time program changes, or for one trace when the model asks for it.
 */
using Infragistics.Shared;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.UniversalControl.ResourceInterfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.LC2030.UVD
{
    public partial class MethodUI : MethodBaseUI
    {
        /// <summary>
        /// The single model that every binding, sub-panel and trace calculation on this page reads
        /// and writes.
        /// </summary>
        private MethodUIData _data = new MethodUIData();

        public MethodUI()
        {
            InitializeComponent();

            // The designer only bound the binding source to the MethodUIData type, so it is
            // pointed at the live instance here so that bound controls edit _data.
            this.BindingSource = _data;
            this._bindingSource.DataSource = _data;
            // Lets _data request a redraw of one expected trace, which is handled by
            // UpdateExpectedTraceData below.
            _data.UpdateExpctedTraceData += new BindingUIDataBase.UpdateExpctedTraceDataDelegate(UpdateExpectedTraceData);

            // セクション名
            _data.AdvancedSectionName = _ultraExpandableAdvancedSettings.Text;
            // Runs after InitializeComponent, so the section names take the header text applied
            // from resources.
            _data.RecycleValveSectionName = _ultraExpandableRecorderSettings.Text;

            // バインディング
            _dataAcquisitionSettingUI.BindingData = _data;
            _samplingRateUI.BindingData = _data;
            _advancedUI.BindingData = _data;
            _recycleValveUI.BindingData = _data;

            // データ取り込み設定
            _dataAcquisitionSettingUI.DataAcquisitionModeVisible = OptionalSettings.Settings.DetectorAcqEndTimeEnabled;
            _dataAcquisitionSettingUI.IsReadOnly = false;
            _dataAcquisitionSettingUI.DataAcquisitionCheckBoxEnabled = true;
            _dataAcquisitionSettingUI.DataAcquisitionModeVisible = OptionalSettings.Settings.DetectorAcqEndTimeEnabled;
            _dataAcquisitionSettingUI.EndTimeVisible = OptionalSettings.Settings.MethodStopTimeEnabled;

            // ランプコンボボックス
            _ultraComboLamp.Items.Clear();
            // Each item pairs the enum value, which the bound Value property holds, with its
            // display text. Clear runs first so the items are not added twice.
            foreach (MethodData.EnumLampType lampType in Enum.GetValues(typeof(MethodData.EnumLampType)))
            {
                _ultraComboLamp.Items.Add(lampType, MethodUIData.GetLampTypeText(lampType));
            }
            // 高応答フィルタコンボボックス
            _ultraComboResponse.Items.Clear();
            // Response choices come from CreateResposneValue rather than from every value of the
            // enum.
            foreach (MethodUIData.EnumResponse response in MethodUIData.CreateResposneValue())
            {
                _ultraComboResponse.Items.Add(response, MethodUIData.GetResponse(response));
            }
            // 極性コンボボックス
            _ultraComboPolarity.Items.Clear();
            foreach (MethodData.EnumPolarity polarity in Enum.GetValues(typeof(MethodData.EnumPolarity)))
            {
                _ultraComboPolarity.Items.Add(polarity, MethodUIData.GetPolarityText(polarity));
            }

            // Sampling-rate items depend on the state of _data, so this list is built again
            // whenever the wavelength mode changes.
            ComboSamplingRate();

            // タイムプログラムの初期化
            _timeProgramUI.Procedure = new TimeProgramUIProcedure();
            _timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.Integrated_UVD;
            _timeProgramUI.FormErrorBaseIndex = 0;
        }

        /// <summary>
        /// サンプリングコンボボックスの初期化
        /// </summary>
        private void ComboSamplingRate()
        {
            // Builds one item per sampling rate that _data offers, giving each the Hz text and the
            // interval text, and replaces the combo's list with them.
            List<SamplingRateUI.SamplingRateItem> dataSource = new List<SamplingRateUI.SamplingRateItem>();
            foreach (MethodUIData.EnumSamplingRateType item in _data.GetSamplingRateItems())
            {
                SamplingRateUI.SamplingRateItem dataItem = new SamplingRateUI.SamplingRateItem();
                dataItem.DataValue = item;
                dataItem.HzText = MethodUIData.GetSamplingPeriodText(item);
                dataItem.TimeText = MethodUIData.GetSamplingInervalText(item);
                dataSource.Add(dataItem);
            }
            _samplingRateUI.SetComboItems(dataSource);
        }

        protected override void OnSetConfigSettings(string xmlConfigSettings)
        {
            base.OnSetConfigSettings(xmlConfigSettings);
            // Read after the base call so the recorder group's visibility follows the
            // configuration just applied.
            _ultraExpandableRecorderSettings.Visible = _data.RecycleValveInstalled;

            // ヘッダのサブテキストを設定する
            this.HeaderSubText = _data.HeaderSubText;
        }

        protected override void OnSetMethodSettings(string xmlMethoSettings)
        {
            base.OnSetMethodSettings(xmlMethoSettings);

            // 温調コントロール制御
            _ultraNumericCellTemperature.Enabled = _ultraCheckTemperature.Checked;

            // データバインドの連携ができないので手動で処理する
            _ultraCheckCh2.Checked = _data.WavelengthMode;
            // Calling the handler directly applies the loaded mode everywhere: it sets the
            // channel-2 editor's enabled state, the sampling-rate list and the time program
            // commands.
            _ultraCheckCh2_CheckedChanged(_ultraCheckCh2, new EventArgs());


            // タイムプログラム
            _timeProgramUI.UpdateUI(_data.TimeProgramUIData);
            // Runs last so the changes made while loading do not leave the page marked as
            // modified.
            _data.ClearDirty();
        }

        protected override void OnGetMethodSettings(out string xmlMethoSettings)
        {
            // タイムプログラム
            TimeProgramUI.TimeProramUIData uiData = null;
            // The time program control is not data-bound, so its contents are copied into _data
            // before the base call.
            _timeProgramUI.GetData(out uiData, true);
            _data.TimeProgramUIData = uiData;

            base.OnGetMethodSettings(out xmlMethoSettings);
        }

        protected override void OnUpdateTimeProgram(List<TimeProgramData> timeProgramData)
        {
            // Each trace index from 0 to TotalExpectedTraceNumber-1 is recomputed against the
            // supplied time program and published.
            for (int i = 0; i < _data.TotalExpectedTraceNumber; i++)
            {
                double[] dummy0;
                double[] dummy1;
                _data.GetExpectedTraceData(i, timeProgramData, out dummy0, out dummy1);
                FireUpdateExpectedTrace(i, dummy0, dummy1);
            }
        }
        /// <summary>
        /// ラジオボタン、チェックボックスのValidateEvent
        /// </summary>
        private void ultraCheck_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor ultraCheck = sender as UltraCheckEditor;
            if (ultraCheck != null)
            {
                if (_data.ReadOnly)
                {
                    // In read-only mode, setting the new state back to the current one cancels the
                    // toggle, so a checked box stays checked.
                    e.NewCheckState = ultraCheck.CheckState;
                }
            }
        }

        private void _ultraCheckTemperature_CheckedChanged(object sender, EventArgs e)
        {
            // 温調コントロール制御
            _ultraNumericCellTemperature.Enabled = _ultraCheckTemperature.Checked;
        }

        private void _ultraCheckCh2_CheckedChanged(object sender, EventArgs e)
        {
            // Before the control is created, _data is left alone. This keeps the designer default
            // of Checked = true from overwriting the model's wavelength mode.
            if (this._ultraCheckCh2.Created)
            {
                _data.WavelengthMode = _ultraCheckCh2.Checked;
            }
            // The channel-2 wavelength can only be edited while channel 2 is enabled.
            _ultraNumericWavelengthCh2.Enabled = _data.WavelengthMode;
            //! 波長モードが変更された場合はタイムプログラムの内容を更新する
            ComboSamplingRate();

            // タイムプログラム
            string resourcePath;
            int moduleType; // モジュールタイプ
            int modulePort;     // モジュールポート
            // リソースの作り直し
            MethodUIResources resources;
            // Rebuilds the time program resources for the current wavelength mode. They are only
            // added to the control if the time program command resource reports OK.
            _data.CreateTimeProgramResource(out resources, out resourcePath, out moduleType, out modulePort);
            if (EResourceResult.OK == resources.CheckResource(ResourcePropertyConst.ID_TIME_PROGRAM_COMMAND).ResourceResult)
            {
                _timeProgramUI.AddTimeProgramCommandCollection(moduleType, modulePort, resourcePath, resources);
                // Passes 2 when channel 2 is checked and 1 when it is not.
                _timeProgramUI.UpdateWavelengthMode(TimeProgramConstant.EnumModule.Integrated_UVD, _data.WavelengthMode ? 2 : 1);
            }
        }

        /// <summary>
        ///  バインド元の挿げ替えが発生した場合（ModuleControlUIを介さない処理）に
        ///  呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _bindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            // Any change to the bound item marks the page as modified.
            FireDirtyEvent();
        }
        public void UpdateExpectedTraceData(int traceNumber)
        {
            // 処理の中で呼ばれない事前条件チェック
            if (!ExistUpdateExpectedTrace())
            {
                // Returns when nothing is listening for expected-trace updates, so the time
                // program is not read needlessly.
                return;
            }

            List<TimeProgramData> timeProgramData = null;
            if (GetCurrentTimeProgramData(out timeProgramData) == false)
            {
                // Returns when the current time program cannot be read, so no trace is computed
                // from missing data.
                return;
            }

            double[] expectedX;
            double[] expectedY;
            _data.GetExpectedTraceData(traceNumber, timeProgramData, out expectedX, out expectedY);
            FireUpdateExpectedTrace(traceNumber, expectedX, expectedY);
        }

        private void MethodUI_Load(object sender, EventArgs e)
        {
            _isLoaded = true;
        }
    }
}
