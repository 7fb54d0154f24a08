/*
 * Runs the pump's advanced tab: a degassing checkbox and a low-pressure gradient mode combo, both
 * bound through a binding source to a method data object. The constructor fills the combo with
 * every enum mode, then BindingData attaches the data. UpdatePumpMode reads that data to show or
 * hide the mode panel, so BindingData must be set before it is called.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// ポンプアドバンスドタブのユーザーインターフェイスクラスを提供します。
    /// </summary>
    public partial class AdvancedUI : UserControl
    {
        private MethodUIData _data;

        /// <summary>
        /// ポンプアドバンスドタブのユーザーインターフェイスクラスの構築をします
        /// </summary>
        public AdvancedUI()
        {
            InitializeComponent();
            CreateLowPressureGradientCycleItems();
        }

        /// <summary>
        /// バインドするメソッドのデータリンクです。
        /// </summary>
        public MethodUIData BindingData
        {
            set
            {
                // Null values and values set at design time are ignored, so the previous data
                // stays bound.
                if (DesignMode || value == null)
                {
                    return;
                }
                this._data = value;
                this._bindingSource.DataSource = this._data;
            }
        }
        private void CreateLowPressureGradientCycleItems()
        {
            this._ultraComboMode.Items.Clear();
            foreach (var mode in from MethodUIData.EnumLPGEMode mode in
            Enum.GetValues(typeof(MethodUIData.EnumLPGEMode))
                                 select mode)
            {
                this._ultraComboMode.Items.Add(mode, GetLPGEModeText(mode));
            }
            // The first item, the lowest enum value, is the default until the binding supplies a
            // value.
            this._ultraComboMode.SelectedIndex = 0;
        }

        private static string GetLPGEModeText(MethodUIData.EnumLPGEMode mode)
        {
            string LPGEModeText = "";
            if (mode == MethodUIData.EnumLPGEMode.Auto)
            {
                LPGEModeText = Calvetix.LCDriver.LC2030.Pump.Properties.Resources.AdvancedUI_LPGEMode_Auto;
            }
            else
            {
                // Non-Auto modes put their numeric value into the cycle text, so a member with
                // value 5 shows the cycle format with 5 in it.
                var modeValue = (int)mode;
                LPGEModeText = string.Format(Calvetix.LCDriver.LC2030.Pump.Properties.Resources.AdvancedUI_LPGEMode_Cycle, modeValue);
            }
            return LPGEModeText;
        }

        internal void UpdatePumpMode()
        {
            this._ultraPanelLPGEControl.Visible = this._data.IsGradient;
        }
    }
}
