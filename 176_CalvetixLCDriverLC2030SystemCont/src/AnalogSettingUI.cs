/*
 * Groups a data-acquisition editor and a sampling-rate editor in one group box and wires both to a
 * single shared MethodUIData object. Setting BindingData pushes that same object into this
 * control's binding source and into both child editors. The constructor shows or hides parts
 * according to the optional settings, sizes the group box to the table, and fills the
 * sampling-rate combo box with one item per enum value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    /// <summary>
    /// アナログ設定タブUI
    /// </summary>
    public partial class AnalogSettingUI : UserControl
    {
        /// <summary>
        /// Dataプロパティで参照する実体を保持します。
        /// </summary>
        private MethodUIData _data;

        /// <summary>
        /// Gets or sets データを参照するプロパティ
        /// </summary>
        public MethodUIData BindingData
        {
            get
            {
                return this._data;
            }
            set
            {
                // Null and design-time assignments are ignored, so whatever object was bound
                // before stays bound to all three targets.
                if (this.DesignMode || value == null)
                {
                    return;
                }

                this._data = value;

                // Replacing the designer's type placeholder with the instance is what makes the
                // Mode and Value bindings on the sampling-rate editor start tracking this object.
                this._bindingSource.DataSource = this._data;

                this._dataAcquisitionSettingUI.BindingData = this._data;
                this._samplingRateUI.BindingData = this._data;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalogSettingUI"/> class.
        /// </summary>
        public AnalogSettingUI()
        {
            this.InitializeComponent();
            // Both visibility flags are read once, at construction, so a later change to
            // OptionalSettings does not reach an existing control.
            this._dataAcquisitionSettingUI.DataAcquisitionModeVisible = OptionalSettings.Settings.DetectorAcqEndTimeEnabled;
            this._dataAcquisitionSettingUI.EndTimeVisible = OptionalSettings.Settings.MethodStopTimeEnabled;

            // Tableのフィットに合わせてサイズを現物合わせで調整
            this._ultraGroupAnalogInput.Height = this._tableLayoutPanel.Top + this._tableLayoutPanel.Height + this._tableLayoutPanel.Margin.Bottom;

            // サンプリングレートの表示設定
            List<MethodUIData.EnumSamplingRateType> enumSamplingRateListTemp =
            Enum.GetValues(typeof(MethodUIData.EnumSamplingRateType)).Cast<MethodUIData.EnumSamplingRateType>().ToList();

            List<SamplingRateUI.SamplingRateItem> items = new List<SamplingRateUI.SamplingRateItem>();
            // Enum.GetValues returns the values sorted by their underlying numbers, so the combo
            // items come out in that order.
            foreach (var value in enumSamplingRateListTemp)
            {
                SamplingRateUI.SamplingRateItem samplingRateItem = new SamplingRateUI.SamplingRateItem();
                // DataValue keeps the enum value itself, while HzText and TimeText hold its two
                // display strings from MethodUIData.
                samplingRateItem.DataValue = value;
                samplingRateItem.HzText = MethodUIData.GetSamplingPeriodText(value);
                samplingRateItem.TimeText = MethodUIData.GetSamplingInervalText(value);
                items.Add(samplingRateItem);
            }

            // The list is passed only here, so the combo contents stay fixed for the life of the
            // control.
            this._samplingRateUI.SetComboItems(items);
        }
    }
}
