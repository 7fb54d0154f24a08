/*
 * Shows the analog acquisition settings: a use-reference check box bound to the data, and two
 * analog channel panels. Assigning BindingData hands one data object to the binding source and to
 * both channels.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.LCDriver.LC2030.IntegratedBaseData;

using Infragistics.Win;

namespace Calvetix.LCDriver.LC2030.PDA
{
    public partial class AnalogSettingsUI : UserControl
    {
        private MethodUIData _data;

        internal MethodUIData BindingData
        {
            set
            {
                if (this.DesignMode || value == null)
                {
                    return;
                }

                this._data = value;

                this._bindingSource.DataSource = this._data;
                this._channel1.BindingData = this._data;
                // Both channels share one instance, so edits in either channel land on the same
                // object.
                this._channel2.BindingData = this._data;
            }
        }

        /// <summary>
        /// Holds the two channels so that read-only changes can be applied in a loop.
        /// </summary>
        private List<ChannelSettingsUI> _channelSettingUIList = new List<ChannelSettingsUI>();

        public AnalogSettingsUI()
        {
            InitializeComponent();
            this._channelSettingUIList.Add(this._channel1);
            this._channelSettingUIList.Add(this._channel2);
        }

        /// <summary>
        /// Only the channels are switched here, while the check box is guarded by the data's
        /// ReadOnly flag in its validate handler.
        /// </summary>
        public void SetReadOnlyMode(bool isReadOnly)
        {
            foreach (ChannelSettingsUI channelSettingsUI in this._channelSettingUIList)
            {
                channelSettingsUI.SetReadOnlyMode(isReadOnly);
            }
        }

        /// <summary>
        /// 読み取り専用の場合は、チェック状態の変更を取り消して現在の状態のままにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckUseReference_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // The flag is read from the bound data rather than from SetReadOnlyMode, so it follows
            // the object last passed to BindingData.
            if (this._data.ReadOnly)
            {
                e.NewCheckState = this._ultraCheckUseReference.CheckState;
            }
        }
    }
}
