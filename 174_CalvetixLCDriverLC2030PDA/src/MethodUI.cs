/*
 * A PDA detector's analysis method settings screen that keeps its editable settings in one
 * MethodUIData instance. The constructor gives that instance to the base class, the binding source
 * and every child settings panel, copies the group captions into it, and fills the sampling rate
 * and time constant combos. After the base class handles method settings, the cell temperature box
 * is enabled to match UseTemperatureControl and the dirty flag is cleared. From then on, a change
 * to the bound item raises the dirty event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.CommonData;
namespace Calvetix.LCDriver.LC2030.PDA {
    /// <summary>
    /// 分析メソッド設定画面
    /// </summary>
    public partial class MethodUI : MethodBaseUI {



        /// <summary>
        /// 分析メソッドパラメータクラス
        /// </summary>
        MethodUIData _data = new MethodUIData();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodUI() {
            InitializeComponent();
            BindingSource = _data;

            // The designer bound to the MethodUIData type. Pointing it at this instance makes the
            // designer's bindings read and write _data.
            this._bindingSource.DataSource = this._data;
            // The captions are applied from resources inside InitializeComponent, so these copies
            // must come after it.
            _data.Wavelength3DDataAcquisitionSectionName = _ultraExpandable3DDataAcquisitionSettings.Text;
            _data.ReferenceSectionName = _ultraExpandableReferenceSettings.Text;
            _data.AnalogSectionName = _ultraExpandableAnalogSettings.Text;
            _data.AdvancedSectionName = _ultraExpandableAdvanced.Text;

            // Every child panel shares the same instance, so an edit in any panel lands in one
            // data object.
            _dataAcquisitionSettingUI.BindingData = _data;
            _samplingRateUI.BindingData = _data;
            _wavelengthSettingsUI.BindingData = _data;
            _threeDimensionalChannelSettingsUI.BindingData = _data;
            _referenceSettingUI.BindingData = _data;
            _analogSettingsUI.BindingData = _data;
            _advancedUI.BindingData = _data;

            _dataAcquisitionSettingUI.DataAcquisitionCheckBoxEnabled = false;
            _dataAcquisitionSettingUI.DataAcquisitionModeVisible = OptionalSettings.Settings.DetectorAcqEndTimeEnabled;
            _dataAcquisitionSettingUI.EndTimeVisible = OptionalSettings.Settings.MethodStopTimeEnabled;

            // The combos are filled after the bindings exist, so selecting the first time constant
            // item below goes through the bound combo.
            CreateSamplingRateItems();
            CreateTimeConstantTypeItems();

        }

        /// <summary>
        /// Time Constant のコンボ設定
        /// </summary>
        private void CreateTimeConstantTypeItems() {
            _ultraComboTimeConstantMode.Clear();
            foreach (MethodData.EnumTimeConstantType eType in System.Enum.GetValues(typeof(MethodData.EnumTimeConstantType))) {
                // The enum value is the item's data value and the text is only for display, so the
                // bound TimeConstantType receives the enum value.
                _ultraComboTimeConstantMode.Items.Add(eType,MethodUIData.GetTimeConstantTypeText(eType));
            }

            List<int> valueList = MethodUIData.GetTimeConstantValueItems();
            _ultraComboTimeConstantValue.Items.Clear();
            foreach(int val in valueList) {
                _ultraComboTimeConstantValue.Items.Add(val);
            }
            // Selecting the first mode gives the combo a starting value, so it never begins empty;
            // the combo is also marked non-nullable.
            _ultraComboTimeConstantMode.SelectedIndex = 0;
        }

        /// <summary>
        /// SamplingRate のコンボ設定
        /// </summary>
        private void CreateSamplingRateItems() {
            // Enum.GetValues returns members sorted by their underlying value, so the combo lists
            // rates in that order.
            List<MethodUIData.EnumSamplingRateType> dataList = new List<MethodUIData.EnumSamplingRateType>(from MethodUIData.EnumSamplingRateType e in System.Enum.GetValues(typeof(MethodUIData.EnumSamplingRateType))
                                                                    select e);
            List<SamplingRateUI.SamplingRateItem> itemList = new List<SamplingRateUI.SamplingRateItem>();
            foreach (MethodUIData.EnumSamplingRateType eType in dataList) {
                SamplingRateUI.SamplingRateItem item = new SamplingRateUI.SamplingRateItem();
                item.DataValue= eType;
                item.HzText = MethodUIData.GetSamplingRateHz(eType);
                item.TimeText = MethodUIData.GetSamplingRateMs(eType);
                itemList.Add(item);
            }
            _samplingRateUI.SetComboItems(itemList);
        }



        protected override void OnSetConfigSettings(string xmlConfigSettings) {
            base.OnSetConfigSettings(xmlConfigSettings);
            // Runs after the base call each time configuration settings arrive.
            _advancedUI.CreateLampCombo();
        }

        protected override void OnSetMethodSettings(string xmlMethoSettings) {
            base.OnSetMethodSettings(xmlMethoSettings);
            // The enable state is set straight from the data, the same way the checkbox handler
            // sets it.
            if (_data.UseTemperatureControl == true) {
                this._ultraNumericCellTemperature.Enabled = true;
            } else {
                this._ultraNumericCellTemperature.Enabled = false;
            }
            // Cleared last, so changes made while applying the loaded settings do not count as
            // edits.
            _data.ClearDirty();
        }

        private void _ultraComboTimeConstantMode_ValueChanged(object sender, EventArgs e) {

            MethodData.EnumTimeConstantType eType;
            // A value that is not a defined member leaves the value combo's read-only state as it
            // was.
            if (!Enum.IsDefined(typeof(MethodData.EnumTimeConstantType), this._ultraComboTimeConstantMode.Value)) {
                return;
            }
            eType = (MethodData.EnumTimeConstantType)(this._ultraComboTimeConstantMode.Value);
            // Only Other makes the value editable. For example, after choosing any other mode, the
            // value combo becomes read-only.
            _ultraComboTimeConstantValue.ReadOnly = ((eType == MethodData.EnumTimeConstantType.Other) ? false : true);
        }

        private void _ultraCheckTemperature_CheckedChanged(object sender, EventArgs e) {
            bool Checked = _ultraCheckTemperature.Checked;
            if (Checked) {
                this._ultraNumericCellTemperature.Enabled = true;
            } else {
                this._ultraNumericCellTemperature.Enabled = false;
            }
        }

        private void _bindingSource_CurrentItemChanged(object sender, EventArgs e) {
            // Any change to the bound item marks the method as changed.
            this.FireDirtyEvent();
        }

        private void MethodUI_Load(object sender, EventArgs e) {
            _isLoaded = true;
        }
    }
}
