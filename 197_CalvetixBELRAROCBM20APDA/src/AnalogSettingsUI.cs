/*
 * Settings panel for the analog output channels that keeps four channel controls in index order.
 * UpdateUI loads a procedure into them, GetData writes the control values back into a procedure,
 * and ValidateData checks every channel. UpdateUI must run first, because it stores the procedure
 * that the import button later copies into and reloads. Dirty and error events raised by the
 * channels are passed up to the parent through the base class.
 */
namespace Calvetix.BELRARO.CBM20A.PDA {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Calvetix.BELRARO.CBM20A.CommonUI;

    public partial class AnalogSettingsUI : MethodUIChildControlBaseUI {

        # region フィールド

        /// <summary>
        /// Set by UpdateUI, and the import handler relies on it being set.
        /// </summary>
        private MethodUIProcedure _procedureRef;
        private List<ChannelSettingsUI> _channelSettingUIList = new List<ChannelSettingsUI>();

        # endregion

        #region コンストラクタ
        
        public AnalogSettingsUI() {
            InitializeComponent();
            // List index equals channel index, so index 0 is the control labelled channel 1.
            _channelSettingUIList.Add(this._channel1);
            _channelSettingUIList.Add(this._channel2);
            _channelSettingUIList.Add(this._channel3);
            _channelSettingUIList.Add(this._channel4);
        }
        #endregion

        #region 公開処理

        public void UpdateUI(MethodUIProcedure procedure) {
            this._procedureRef = procedure;

            this._ultraCheckUseReference.Checked = this._procedureRef.AnalogUseReference;

            List<MethodWavelengthSettingAnalog> analogSettingList = procedure.AnalogOutputSettingList;
            if (analogSettingList == null)
            {
                analogSettingList = new List<MethodWavelengthSettingAnalog>();
            }
            // Pads a short list to MaxAnalogChannel entries whose ChannelNumber is their index;
            // with 2 entries and a maximum of 4, entries 2 and 3 are added. A non-null list
            // belongs to the procedure, so it grows in place.
            for (int channel = analogSettingList.Count; channel < MethodData.MaxAnalogChannel; channel++) {
                MethodWavelengthSettingAnalog data = new MethodWavelengthSettingAnalog();
                data.ChannelNumber = channel;
                analogSettingList.Add(data);
            }

            for (int channel = 0; channel < MethodData.MaxAnalogChannel; channel++) {
                this.UpdateCnannelUI(channel, analogSettingList);
            }
            this.ValidateData();
        }

        private void UpdateCnannelUI(int channel, List<MethodWavelengthSettingAnalog> list) {
            // Channels with no control or no list entry are skipped.
            if (_channelSettingUIList.Count <= channel ||
                list.Count <= channel) {
                return;
            }
            ChannelSettingsUI ui = _channelSettingUIList[channel];
            ui.UpdateUI(this._procedureRef, list[channel]);
        }

        public override void SetReadOnlyMode(bool isReadOnly) {
            base.SetReadOnlyMode(isReadOnly);
            this._ultraButtonImport.Enabled = !isReadOnly;
            foreach (ChannelSettingsUI ui in this._channelSettingUIList) {
                ui.SetReadOnlyMode(isReadOnly);
            }
        }

        /// <summary>
        /// Pads the procedure's list the same way UpdateUI does, then hands each entry to its
        /// channel control to fill in.
        /// </summary>
        internal void GetData(ref MethodUIProcedure procedure) {
            procedure.AnalogUseReference = this._ultraCheckUseReference.Checked;

            if (procedure.AnalogOutputSettingList.Count < MethodData.MaxAnalogChannel) {
                for (int channel = procedure.AnalogOutputSettingList.Count; channel < MethodData.MaxAnalogChannel; channel++) {
                    MethodWavelengthSettingAnalog data = new MethodWavelengthSettingAnalog();
                    data.ChannelNumber = channel;
                    procedure.AnalogOutputSettingList.Add(data);
                }
            }

            for (int channel = 0; channel < MethodData.MaxAnalogChannel; channel++) {
                MethodWavelengthSettingAnalog setting = procedure.AnalogOutputSettingList[channel];
                GetCnannelData(channel, ref setting);
            }
        }

        private void GetCnannelData(int channel, ref MethodWavelengthSettingAnalog data) {

            // An entry whose ChannelNumber differs from its position in the list is left
            // unchanged.
            if (_channelSettingUIList.Count <= channel ||
                data.ChannelNumber != channel) {
                return;
            }
            ChannelSettingsUI ui = _channelSettingUIList[channel];
            MethodWavelengthSettingBase tempData = data;
            ui.GetData(ref tempData);
        }
        #endregion

        #region チェック

        internal bool ValidateData() { 
            bool returnValue = true;
            // Every channel is checked without stopping at the first failure, so each control can
            // flag its own error.
            for (int i = 0; i < MethodData.MaxAnalogChannel; i++) {
                if(!ValidateCnannelData(i)){returnValue = false;}
            }
            return returnValue;
        }
                
        private bool ValidateCnannelData(int channel) {
            // A channel with no control counts as valid.
            if (_channelSettingUIList.Count <= channel) {
                return true;
            }
            ChannelSettingsUI ui = _channelSettingUIList[channel];
            return ui.ValidateData();
        }

        #endregion

        #region イベント

        private void channel_AddErrorEvent(object sender, AddErrorInformationEventArgs e) {
            // Offsets the sender ID by this panel's TabIndex and marks this panel as the parent
            // before passing the error up.
            e.SenderID += this.TabIndex;
            e.Parent = this;
            this.FireAddErrorEvent(sender, e);
        }

        private void channel_DirtyEvent() {
            this.FireDirtyEvent();
        }

        private void _ultraButtonImport_Click(object sender, EventArgs e) {
            // Calls CopyFrom2dToAnalog on the stored procedure, then reloads all controls from it.
            this._procedureRef.CopyFrom2dToAnalog();
            this.UpdateUI(this._procedureRef);
        }

        #region モード別関数

        private void _ultraCheckUseReference_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e) {
            // In read-only mode the requested state is replaced by the current one, so clicking
            // the box changes nothing.
            if (_isReadOnly) {
                e.NewCheckState = this._ultraCheckUseReference.CheckState;
            }
        }

        #endregion

        #endregion



    }
}
